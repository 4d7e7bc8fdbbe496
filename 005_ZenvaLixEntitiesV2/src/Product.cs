/*
 * Holds a product and its catalog data; a product whose ParentProduct is set is a variant, and its
 * parent lists it in Variants. GetProperties merges the culture-free ProductProperties with the
 * per-culture properties of every description into one IProperty sequence, and GetCategories reads
 * categories off the category relations. Both are lazy LINQ sequences, so they reflect the sets at
 * the time they are enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenvaLix.EntitiesV2.Definitions;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A product, or a variant of one when it has a parent product.
    /// </summary>
    public class Product : IEntity
    {
        public virtual int ProductId { get; set; }

        public virtual Guid Guid { get; set; }

        public virtual string Sku { get; set; }

        public virtual string VariantSku { get; set; }

        public virtual string Name { get; set; }

        public virtual bool DisplayOnSite { get; set; }

        public virtual bool AllowOrdering { get; set; }

        public virtual double? Rating { get; set; }

        public virtual decimal Weight { get; set; }

        public virtual string PrimaryImageMediaId { get; set; }

        public virtual string ThumbnailImageMediaId { get; set; }

        public virtual string CreatedBy { get; set; }

        public virtual DateTime CreatedOn { get; set; }

        public virtual string ModifiedBy { get; set; }

        public virtual DateTime ModifiedOn { get; set; }

        public virtual ProductDefinition ProductDefinition { get; set; }

        /// <summary>
        /// Setting this alone doesn't add the product to the parent's Variants; the example sets
        /// both sides.
        /// </summary>
        public virtual Product ParentProduct { get; set; }

        public virtual ISet<Product> Variants { get; set; } = new HashSet<Product>();

        public virtual ISet<ProductDescription> ProductDescriptions { get; set; } = new HashSet<ProductDescription>();

        public virtual ISet<PriceGroupPrice> PriceGroupPrices { get; set; } = new HashSet<PriceGroupPrice>();

        public virtual ISet<ProductProperty> ProductProperties { get; set; } = new HashSet<ProductProperty>();

        public virtual ISet<CategoryProductRelation> CategoryProductRelations { get; set; } = new HashSet<CategoryProductRelation>();

        public virtual ISet<ProductRelation> ProductRelations { get; set; } = new HashSet<ProductRelation>();

        public virtual ISet<ProductReview> ProductReviews { get; set; } = new HashSet<ProductReview>();

        public virtual int Id
        {
            get { return ProductId; }
        }

        /// <summary>
        /// True exactly when ParentProduct is set; for example, the example's red shirt is a
        /// variant and the plain shirt is not.
        /// </summary>
        public virtual bool IsVariant
        {
            get { return ParentProduct != null; }
        }

        /// <summary>The product's own properties and those of its descriptions.</summary>
        public virtual IEnumerable<IProperty> GetProperties()
        {
            // Cast gives the sequence the IProperty type so Concat can append description
            // properties; culture-free values come first, then each description's values, in no
            // fixed order within each set.
            return ProductProperties.Cast<IProperty>().Concat(ProductDescriptions.SelectMany(x => x.ProductDescriptionProperties));
        }

        public virtual IEnumerable<Category> GetCategories()
        {
            return CategoryProductRelations.Select(x => x.Category);
        }
    }
}
