/*
 * Maps a comment on a product review, cached in the catalog region. It holds links to its review,
 * customer and status, timestamps, culture, text, helpful and unhelpful counts, and an IP.
 */
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
    public class ProductReviewCommentMap : BaseClassMap<ProductReviewComment>
    {
        public ProductReviewCommentMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.CatalogFoundation);

            Id(x => x.ProductReviewCommentId);

            References(x => x.ProductReview);
            References(x => x.Customer);

            Map(x => x.CreatedOn);
            Map(x => x.ModifiedOn);
            // ModifiedBy, culture code and comment text may be null, while the vote counters and
            // the IP must always be set.
            Map(x => x.ModifiedBy).Nullable();
            Map(x => x.CultureCode).Nullable();
            Map(x => x.Comment).Nullable();
            Map(x => x.Helpful).Not.Nullable();
            Map(x => x.Unhelpful).Not.Nullable();
            Map(x => x.Ip).Not.Nullable();

            References(x => x.ProductReviewStatus);
        }
    }
}
