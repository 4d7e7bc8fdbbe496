/*
 * Maps the link that places a product in a category with a sort order. Both ends are required, and
 * entries are cached read-write in the catalog region.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// Places a product in a category.
    /// </summary>
    public class CategoryProductRelationMap : BaseClassMap<CategoryProductRelation>
    {
        public CategoryProductRelationMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.CatalogFoundation);
            Id(x => x.CategoryProductRelationId);
            Map(x => x.SortOrder);
            References(x => x.Product).Not.Nullable();
            References(x => x.Category).Not.Nullable();
        }
    }
}
