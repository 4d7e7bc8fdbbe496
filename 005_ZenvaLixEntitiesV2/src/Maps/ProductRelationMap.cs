/*
 * Maps a one-way link from one product to another, cached read-write with the catalog data; both
 * ends are required.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// Relates a product to another.
    /// </summary>
    public class ProductRelationMap : BaseClassMap<ProductRelation>
    {
        public ProductRelationMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.CatalogFoundation);
            Id(x => x.ProductRelationId);
            References(x => x.Product).Not.Nullable();
            // The named column keeps this second product reference apart from Product's own key
            // column.
            References(x => x.RelatedProduct).Column("RelatedProductId").Not.Nullable();
        }
    }
}
