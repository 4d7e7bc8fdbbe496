namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// A product definition with its fields and its place among other definitions.
    /// </summary>
    public class ProductDefinitionMap : BaseClassMap<ProductDefinition>
    {
        public ProductDefinitionMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.CatalogFoundation);
            Id(x => x.ProductDefinitionId);
            Map(x => x.Guid).Not.Nullable();
            Map(x => x.Name).Not.Nullable();
            HasMany(x => x.ProductDefinitionFields).AsSet().Inverse().Cascade.AllDeleteOrphan();
            HasMany(x => x.ProductDefinitionRelations).AsSet().Inverse().Cascade.AllDeleteOrphan();
        }
    }
}
