/*
 * Maps a product cached read-write in the catalog region. The Guid, SKU and product definition are
 * required; the display, ordering, rating, weight, image and audit columns are optional.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// A product; its variants are products whose ParentProductId is its id.
    /// </summary>
    public class ProductMap : BaseClassMap<Product>
    {
        public ProductMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.CatalogFoundation);
            Id(x => x.ProductId);
            Map(x => x.Guid).Not.Nullable();
            Map(x => x.Sku).Not.Nullable();
            Map(x => x.VariantSku);
            Map(x => x.Name);
            Map(x => x.DisplayOnSite);
            Map(x => x.AllowOrdering);
            Map(x => x.Rating);
            Map(x => x.Weight);
            Map(x => x.PrimaryImageMediaId);
            Map(x => x.ThumbnailImageMediaId);
            Map(x => x.CreatedBy);
            Map(x => x.CreatedOn);
            Map(x => x.ModifiedBy);
            Map(x => x.ModifiedOn);
            References(x => x.ProductDefinition).Not.Nullable();
            // ParentProductId links a variant to its parent product and may be null.
            References(x => x.ParentProduct).Column("ParentProductId");

            // Variants share the ParentProductId column with ParentProduct, so each variant's
            // reference holds the key. AllDeleteOrphan deletes a product's variants along with it
            // and deletes variants removed from the set.
            HasMany(x => x.Variants).AsSet().Inverse().KeyColumn("ParentProductId").Cascade.AllDeleteOrphan();
            HasMany(x => x.ProductDescriptions).AsSet().Inverse().Cascade.AllDeleteOrphan();
            HasMany(x => x.PriceGroupPrices).AsSet().Inverse().Cascade.AllDeleteOrphan();
            HasMany(x => x.ProductProperties).AsSet().Inverse().Cascade.AllDeleteOrphan();
            HasMany(x => x.CategoryProductRelations).AsSet().Inverse().Cascade.AllDeleteOrphan();
            HasMany(x => x.ProductRelations).AsSet().Inverse().Cascade.AllDeleteOrphan();
            // Reviews are inverse with no cascade, so saving or deleting a product does not carry
            // over to its reviews.
            HasMany(x => x.ProductReviews).AsSet().Inverse();
        }
    }
}
