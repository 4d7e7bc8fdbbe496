/*
 * Maps a catalog with a required name, cached in the catalog region.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// A catalog of a store.
    /// </summary>
    public class ProductCatalogMap : BaseClassMap<ProductCatalog>
    {
        public ProductCatalogMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.CatalogFoundation);
            Id(x => x.ProductCatalogId);
            Map(x => x.Name).Not.Nullable();
            Map(x => x.Deleted);
            // Every catalog must belong to a group. ProductCatalogGroupMap maps the matching
            // inverse set.
            References(x => x.ProductCatalogGroup).Not.Nullable();
        }
    }
}
