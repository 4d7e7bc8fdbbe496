/*
 * Maps cached payment methods with an optional definition, owned child collections and eligibility
 * lists kept in link tables.
 */
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
    public class PaymentMethodMap : BaseClassMap<PaymentMethod>
    {
        public PaymentMethodMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.TransactionFoundation);

            Id(x => x.PaymentMethodId);
            Map(x => x.Name).Not.Nullable();
            Map(x => x.FeePercent);
            // The media id comes from the entity and is not read back from the database after
            // insert.
            Map(x => x.ImageMediaId).Generated.Never();
            Map(x => x.PaymentMethodServiceName);
            Map(x => x.Pipeline);
            Map(x => x.Enabled);
            Map(x => x.Deleted);
            Map(x => x.ModifiedOn);
            Map(x => x.ModifiedBy);

            References(x => x.Definition).Nullable();

            // These are owned inverse sets: children hold the key, are saved with the method and
            // are deleted when removed.
            HasMany(x => x.PaymentMethodDescriptions).AsSet().Inverse().Cascade.AllDeleteOrphan().Cache.ReadWrite();
            HasMany(x => x.PaymentMethodFees).Inverse().AsSet().Cascade.AllDeleteOrphan().Cache.ReadWrite();
            HasMany(x => x.PaymentMethodProperties).Inverse().AsSet().Cascade.AllDeleteOrphan().Cache.ReadWrite();
            // There is no cascade here, so listed countries and catalog groups must already be
            // saved; only the link rows change.
            HasManyToMany(x => x.EligibleCountries).AsSet().Table("zenvaLix_PaymentMethodCountry").Cache.ReadWrite();
            HasManyToMany(x => x.EligibleProductCatalogGroups).AsSet().Table("zenvaLix_ProductCatalogGroupPaymentMethodMap").Cache.ReadWrite();
        }
    }
}
