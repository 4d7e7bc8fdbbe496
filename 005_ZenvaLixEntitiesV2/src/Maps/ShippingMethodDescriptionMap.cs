/*
 * Maps cached per-culture texts of a shipping method. Display name and culture code are required;
 * description and delivery text are optional.
 */
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
    public class ShippingMethodDescriptionMap : BaseClassMap<ShippingMethodDescription>
    {
        public ShippingMethodDescriptionMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.TransactionFoundation);

            Id(x => x.ShippingMethodDescriptionId);
            Map(x => x.DisplayName).Not.Nullable();
            Map(x => x.Description);
            Map(x => x.DeliveryText);
            Map(x => x.CultureCode).Not.Nullable();
            // Saving a description also saves or updates its required shipping method.
            References(x => x.ShippingMethod).Cascade.SaveUpdate().Not.Nullable();
        }
    }
}
