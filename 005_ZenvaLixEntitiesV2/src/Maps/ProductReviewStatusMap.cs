/*
 * Maps ProductReviewStatus as a cached catalog lookup with a required name and Deleted flag,
 * referenced by both reviews and review comments.
 */
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
    public class ProductReviewStatusMap : BaseClassMap<ProductReviewStatus>
    {
        public ProductReviewStatusMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.CatalogFoundation);
            Id(x => x.ProductReviewStatusId);

            Map(x => x.Name).Not.Nullable();
            Map(x => x.Deleted).Not.Nullable();
        }
    }
}
