/*
 * Maps cached shipping method prices, each tied to a required currency, price group and shipping
 * method.
 */
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
    public class ShippingMethodPriceMap : BaseClassMap<ShippingMethodPrice>
    {
        public ShippingMethodPriceMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.TransactionFoundation);

            Id(x => x.ShippingMethodPriceId);
            Map(x => x.Price);

            References(x => x.Currency).Cascade.SaveUpdate().Not.Nullable();
            References(x => x.PriceGroup).Cascade.SaveUpdate().Not.Nullable();
            // Saving a price also saves or updates all three referenced entities.
            References(x => x.ShippingMethod).Cascade.SaveUpdate().Not.Nullable();
        }
    }
}
