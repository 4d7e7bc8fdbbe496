/*
 * Rebuilds a single range facet named "Rating" that splits the span from zero to the highest
 * product rating into equal ranges, and deindexes it by that name. Index ignores its argument and
 * scans every product, so a change to any one product recomputes the whole facet.
 */
using System.Collections.Generic;
using System.Linq;
using ZenvaLix.EntitiesV2;
using ZenvaLix.Search.Facets;

namespace ZenvaLix.Search.Indexers.ProductIndexers
{
    using EntitiesV2;

    public class ProductRatingIndexer : IIndexer<EntitiesV2.Product>, IDeindexer<EntitiesV2.Product>
    {
        private readonly IDeindexer<RangeFacet> _rangeFacetDeindexer;
        private readonly IIndexer<RangeFacet> _rangeFacetIndexer;
        private readonly int _numberOfRanges;
        private readonly IRepository<EntitiesV2.Product> _productRepository;

        public ProductRatingIndexer(IDeindexer<RangeFacet> rangeFacetDeindexer, IIndexer<RangeFacet> rangeFacetIndexer, int numberOfRanges, IRepository<EntitiesV2.Product> productRepository)
        {
            _rangeFacetDeindexer = rangeFacetDeindexer;
            _rangeFacetIndexer = rangeFacetIndexer;
            _numberOfRanges = numberOfRanges;
            _productRepository = productRepository;
        }

        public void Index(EntitiesV2.Product subjects)
        {
            // Null when there are no products or none has a rating; in that case nothing is
            // indexed.
            double? highestRating = _productRepository.Select().Max(x => x.Rating);

            if (!highestRating.HasValue)
            {
                return;
            }

            // With a highest rating of 5 and four ranges, the width is 1.25, giving 0–1.25,
            // 1.25–2.5, 2.5–3.75 and 3.75–5.
            double? rangeWidth = highestRating / _numberOfRanges;
            var ranges = new List<Range>();

            double from = 0;
            for (int i = 0; i < _numberOfRanges; i++)
            {
                // From is cast before the compound assignment in To moves the running double on,
                // so the ranges join up; both ends are converted to decimal for Range.
                ranges.Add(new Range()
                           {
                               From = (decimal)from,
                               To = (decimal)(from += rangeWidth.Value),
                           });
            }
            var rangeFacet = new RangeFacet()
                          {
                              Name = "Rating",
                              Ranges = ranges
                          };
            _rangeFacetIndexer.Index(rangeFacet);
        }

        public void Deindex(EntitiesV2.Product subjects)
        {
            // Only Name is filled, so the deindexer gets the facet with no ranges.
            var rangeFacet = new RangeFacet{Name = "Rating"};
            _rangeFacetDeindexer.Deindex(rangeFacet);
        }
    }
}
