/*
 * Maps PriceGroupPrice, the price and discount price of one product in one price group, cached in
 * the catalog region.
 */
using FluentNHibernate.Mapping;
using FluentNHibernate.MappingModel;

namespace ZenvaLix.EntitiesV2.Maps
{
    public class PriceGroupPriceMap : BaseClassMap<PriceGroupPrice>
    {
        public PriceGroupPriceMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.CatalogFoundation);

            Id(x => x.PriceGroupPriceId);

            Map(x => x.Price);
            Map(x => x.DiscountPrice);

            // Both links are required, and saving a price cascades save/update to its group and to
            // its product.
            References(x => x.PriceGroup).Cascade.SaveUpdate().Not.Nullable();
            References(x => x.Product).Cascade.SaveUpdate().Not.Nullable();

        }
    }
}
