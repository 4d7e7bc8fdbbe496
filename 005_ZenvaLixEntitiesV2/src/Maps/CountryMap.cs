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
            
            // Cascade.All reaches through this link table to the shipping methods themselves, so
            // saving or deleting a country also saves or deletes them.
            HasManyToMany(x => x.ShippingMethods).AsSet().Cascade.All().Table("zenvaLix_ShippingMethodCountry");
        }
    }
}
