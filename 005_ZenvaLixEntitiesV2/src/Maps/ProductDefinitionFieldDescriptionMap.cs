/*
 * Maps a product definition field's display name in one culture, cached read-write in the catalog
 * region.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// A product definition field's display name in one culture.
    /// </summary>
    public class ProductDefinitionFieldDescriptionMap : BaseClassMap<ProductDefinitionFieldDescription>
    {
        public ProductDefinitionFieldDescriptionMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.CatalogFoundation);
            Id(x => x.ProductDefinitionFieldDescriptionId);
            Map(x => x.CultureCode).Not.Nullable();
            Map(x => x.DisplayName);
            // The culture code and the owning field are both required. The field's map cascades
            // saves and orphan deletes to these rows.
            References(x => x.ProductDefinitionField).Not.Nullable();
        }
    }
}
