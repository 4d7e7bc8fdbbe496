/*
 * Maps a store with a required name and a soft-delete flag, cached in the catalog region.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// A store and its catalogs.
    /// </summary>
    public class ProductCatalogGroupMap : BaseClassMap<ProductCatalogGroup>
    {
        public ProductCatalogGroupMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.CatalogFoundation);
            Id(x => x.ProductCatalogGroupId);
            Map(x => x.Name).Not.Nullable();
            Map(x => x.Deleted);
            // Catalogs cascade fully, so deleting a group deletes its catalogs.
            // ProductCatalog.ProductCatalogGroup holds the key.
            HasMany(x => x.ProductCatalogs).AsSet().Inverse().Cascade.AllDeleteOrphan();
        }
    }
}
