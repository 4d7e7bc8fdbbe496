/*
 * Maps PriceGroup, cached in the catalog region, with its VAT rate, name, Deleted flag,
 * description, audit fields, a Guid and a currency link.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;
    using FluentNHibernate.MappingModel;

    public class PriceGroupMap : BaseClassMap<PriceGroup>
    {
        public PriceGroupMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.CatalogFoundation);

            Id(x => x.PriceGroupId);

            Map(x => x.VATRate);
            Map(x => x.Name);
            Map(x => x.Deleted);
            Map(x => x.Description);
            Map(x => x.ModifiedBy);
            Map(x => x.ModifiedOn);
            Map(x => x.CreatedBy);
            Map(x => x.CreatedOn);
            Map(x => x.Guid);

            // Currency has no Not.Nullable, so a price group may exist without one. When a
            // currency is set, saving the group cascades save/update to it.
            References(x => x.Currency).Cascade.SaveUpdate();
        }
    }
}
