/*
 * Maps a product definition field with a required name and with multilingual and facet flags,
 * cached in the catalog region.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// A field of a product definition, with its display names by culture.
    /// </summary>
    public class ProductDefinitionFieldMap : BaseClassMap<ProductDefinitionField>
    {
        public ProductDefinitionFieldMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.CatalogFoundation);
            Id(x => x.ProductDefinitionFieldId);
            Map(x => x.Name).Not.Nullable();
            Map(x => x.Multilingual);
            Map(x => x.Facet);
            // The data type may be null, while the owning product definition is required.
            References(x => x.DataType);
            References(x => x.ProductDefinition).Not.Nullable();
            // The field owns its descriptions, which are deleted with it or when removed from the
            // set.
            HasMany(x => x.ProductDefinitionFieldDescriptions).AsSet().Inverse().Cascade.AllDeleteOrphan();
        }
    }
}
