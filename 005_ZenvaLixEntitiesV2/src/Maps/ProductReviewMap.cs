/*
 * Maps ProductReview, cached in the catalog region. It holds an optional headline, text and
 * rating, audit fields, a required IP, links to customer, catalog group, product and status, and
 * the review's comments.
 */
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
    public class ProductReviewMap : BaseClassMap<ProductReview>
    {
        public ProductReviewMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.CatalogFoundation);

            Id(x => x.ProductReviewId);

            Map(x => x.ReviewHeadline).Nullable();
            Map(x => x.ReviewText).Nullable();
            Map(x => x.Rating).Nullable();
            Map(x => x.CreatedOn);
            Map(x => x.ModifiedOn);
            Map(x => x.ModifiedBy).Nullable();
            Map(x => x.CultureCode).Nullable();
            Map(x => x.Ip).Not.Nullable();

            References(x => x.Customer);
            References(x => x.ProductCatalogGroup);
            References(x => x.Product);
            References(x => x.ProductReviewStatus);

            // Inverse, so each comment's ProductReview reference writes the foreign key. Every
            // operation on a review, delete included, cascades to its comments, and the comment
            // sets for up to 200 reviews load in one query.
            HasMany(x => x.Comments)
                .Cascade.All().Inverse()
                .BatchSize(200)
                .Cache.ReadWrite();
        }
    }
}
