/*
 * Maps Category with read-write second-level caching in the catalog region. The Guid, name and
 * catalog are required, and the parent reference is stored in ParentCategoryId.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// A category; root categories have no ParentCategoryId.
    /// </summary>
    public class CategoryMap : BaseClassMap<Category>
    {
        public CategoryMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.CatalogFoundation);
            Id(x => x.CategoryId);
            Map(x => x.Guid).Not.Nullable();
            Map(x => x.Name).Not.Nullable();
            Map(x => x.Deleted);
            Map(x => x.SortOrder);
            References(x => x.ParentCategory).Column("ParentCategoryId");
            References(x => x.Definition);
            References(x => x.ProductCatalog).Not.Nullable();
            // Inverse leaves the foreign key to each child's Category reference. AllDeleteOrphan
            // cascades saves and deletes, and deletes children removed from the set.
            HasMany(x => x.CategoryDescriptions).AsSet().Inverse().Cascade.AllDeleteOrphan();
            HasMany(x => x.CategoryProperties).AsSet().Inverse().Cascade.AllDeleteOrphan();
        }
    }
}
