using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
    public class CountryMap : BaseClassMap<Country>
    {
        public CountryMap()
        {
            // Country rows sit in the shared second-level cache region, so edits made outside
            // NHibernate stay invisible until that region is cleared.
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.TransactionFoundation);

            Id(x => x.CountryId);
            Map(x => x.Name).Not.Nullable();
            Map(x => x.Culture).Not.Nullable();
            Map(x => x.Deleted);
            
            // Saving a country also saves its shipping methods. Deleting one removes only its rows in
            // this link table, as other countries may share the same methods.
            HasManyToMany(x => x.ShippingMethods).AsSet().Cascade.SaveUpdate().Table("zenvaLix_ShippingMethodCountry");
        }
    }
}
