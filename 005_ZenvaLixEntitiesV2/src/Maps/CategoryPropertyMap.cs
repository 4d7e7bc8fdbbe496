/*
 * Maps a category's property value, cached read-write in the catalog region.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// A property value of a category.
    /// </summary>
    public class CategoryPropertyMap : BaseClassMap<CategoryProperty>
    {
        public CategoryPropertyMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.CatalogFoundation);
            Id(x => x.CategoryPropertyId);
            // Value gets a column length of 4001. The category is required, but the definition
            // field may be null.
            Map(x => x.Value).Length(4001);
            References(x => x.Category).Not.Nullable();
            References(x => x.DefinitionField);
        }
    }
}
