/*
 * Holds a customer's review of a product in a store: headline, text, optional rating, culture, IP,
 * status and audit dates, along with its comments.
 */
using System;
using System.Collections.Generic;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A review of a product.
    /// </summary>
    public class ProductReview : IEntity
    {
        public virtual int ProductReviewId { get; set; }

        public virtual string ReviewHeadline { get; set; }

        public virtual string ReviewText { get; set; }

        /// <summary>
        /// Nullable, so a review may carry no rating.
        /// </summary>
        public virtual int? Rating { get; set; }

        public virtual DateTime CreatedOn { get; set; }

        public virtual DateTime ModifiedOn { get; set; }

        public virtual string ModifiedBy { get; set; }

        public virtual string CultureCode { get; set; }

        public virtual string Ip { get; set; }

        public virtual Customer Customer { get; set; }

        public virtual ProductCatalogGroup ProductCatalogGroup { get; set; }

        public virtual Product Product { get; set; }

        public virtual ProductReviewStatus ProductReviewStatus { get; set; }

        /// <summary>
        /// A list rather than a set, so comments keep their order and duplicates are allowed.
        /// </summary>
        public virtual IList<ProductReviewComment> Comments { get; set; } = new List<ProductReviewComment>();

        public virtual int Id
        {
            get { return ProductReviewId; }
        }
    }
}
