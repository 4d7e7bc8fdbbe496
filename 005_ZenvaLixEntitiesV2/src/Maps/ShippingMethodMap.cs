/*
 * Maps cached shipping methods with eligibility lists in link tables, owned prices and
 * descriptions, and an optional default payment method.
 */
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
    public class ShippingMethodMap : BaseClassMap<ShippingMethod>
    {

        public ShippingMethodMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.TransactionFoundation);

            Id(x => x.ShippingMethodId);
            Map(x => x.Name).Not.Nullable();
            Map(x => x.ImageMediaId).Generated.Never();
            Map(x => x.ServiceName);
            Map(x => x.Deleted);

            // Country.ShippingMethods maps this same link table, so either side writes rows to it.
            // This side does not cascade to countries.
            HasManyToMany(x => x.EligibleCountries).AsSet().Table("zenvaLix_ShippingMethodCountry").BatchSize(500).Cache.ReadWrite();
            HasManyToMany(x => x.EligiblePaymentMethods).AsSet().Table("zenvaLix_ShippingMethodPaymentMethods").Cache.ReadWrite();
            HasManyToMany(x => x.EligibleProductCatalogGroups).AsSet().Table("zenvaLix_ProductCatalogGroupShippingMethodMap").Cache.ReadWrite();
            // These are owned inverse sets: children hold the key, and collections for up to 2000
            // methods load in one query.
            HasMany(x => x.ShippingMethodPrices).AsSet().Cascade.AllDeleteOrphan().Inverse().BatchSize(2000).Cache.ReadWrite();
            HasMany(x => x.ShippingMethodDescriptions).AsSet().Cascade.AllDeleteOrphan().Inverse().BatchSize(2000).Cache.ReadWrite();
            // This is a nullable reference stored in the PaymentMethodId column.
            References(x => x.DefaultPaymentMethod).Column("PaymentMethodId");
        }
    }
}
