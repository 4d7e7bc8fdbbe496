/*
 * Holds a customer's comment on a review, with helpful and unhelpful counts, a status, culture, IP
 * and audit fields.
 */
using System;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A comment on a product review.
    /// </summary>
    public class ProductReviewComment : IEntity
    {
        public virtual int ProductReviewCommentId { get; set; }

        /// <summary>
        /// Back reference to the review; ProductReview.Comments holds the other side.
        /// </summary>
        public virtual ProductReview ProductReview { get; set; }

        public virtual Customer Customer { get; set; }

        public virtual DateTime CreatedOn { get; set; }

        public virtual DateTime ModifiedOn { get; set; }

        public virtual string ModifiedBy { get; set; }

        public virtual string CultureCode { get; set; }

        public virtual string Comment { get; set; }

        /// <summary>
        /// Vote counts stored as plain ints.
        /// </summary>
        public virtual int Helpful { get; set; }

        public virtual int Unhelpful { get; set; }

        public virtual string Ip { get; set; }

        public virtual ProductReviewStatus ProductReviewStatus { get; set; }

        public virtual int Id
        {
            get { return ProductReviewCommentId; }
        }
    }
}
