/*
 * Builds one range facet per price group from the highest price stored for that group. It splits
 * the span from zero into a fixed number of equal ranges and hands each facet to the range-facet
 * indexer. The product passed to Index is not read: every call rescans all price groups and all
 * their prices. Deindex does nothing.
 */
using System.Collections.Generic;
using System.Linq;
using ZenvaLix.Catalog;
using ZenvaLix.EntitiesV2;
using ZenvaLix.Search.Facets;
using ZenvaLix.Search.Indexers;

namespace ZenvaLix.Search.Indexers.ProductIndexers
{
    using EntitiesV2;

    public class ProductPriceRangeFacetIndexer : IIndexer<EntitiesV2.Product>, IDeindexer<EntitiesV2.Product>
    {
        private readonly IIndexer<RangeFacet> _rangeFacetIndexer;
        private readonly int _numberOfRanges;
        private readonly IRepository<PriceGroupPrice> _priceGroupPriceRepository;
        private readonly IRepository<PriceGroup> _priceGroupRepository;
        private readonly ITaxService _taxService;

        public ProductPriceRangeFacetIndexer(IIndexer<RangeFacet> rangeFacetIndexer, IRepository<PriceGroupPrice> priceGroupPriceRepository, IRepository<PriceGroup> priceGroupRepository, ITaxService taxService, int numberOfRanges)
        {
            _rangeFacetIndexer = rangeFacetIndexer;
            _numberOfRanges = numberOfRanges;
            _priceGroupPriceRepository = priceGroupPriceRepository;
            _priceGroupRepository = priceGroupRepository;
            _taxService = taxService;
        }

        public void Index(EntitiesV2.Product subjects)
        {
            foreach (PriceGroup priceGroup in _priceGroupRepository.Select().ToList())
            {
                // Max over the nullable Price is null when the group has no prices, or only null
                // ones, and such groups are skipped.
                decimal? maxPrice = _priceGroupPriceRepository.Select().Where(x => x.PriceGroup == priceGroup).Max(x => x.Price);

                if(maxPrice.HasValue)
                {
                    Money maxPriceWithTax = _taxService.CalculateTax(priceGroup, new Money(maxPrice.GetValueOrDefault(), priceGroup.Currency));
                    // With maxPrice 100, a Money value of 25 from CalculateTax and five ranges,
                    // the width is 25 and the ranges are 0–25, 25–50, 50–75, 75–100 and 100–125.
                    decimal? rangeWidth = (maxPrice + maxPriceWithTax.Value) / _numberOfRanges;
                    var ranges = new List<Range>();

                    decimal from = 0;
                    for (int i = 0; i < _numberOfRanges; i++)
                    {
                        // From is read before the compound assignment in To moves the running
                        // value on, so each range starts where the previous one ended.
                        ranges.Add(new Range()
                        {
                            From = from,
                            To = (from += rangeWidth.Value)
                        });
                    }
                    var rangeFacet = new RangeFacet()
                    {
                        Name = priceGroup.Name, 
                        Ranges = ranges
                    };

                    _rangeFacetIndexer.Index(rangeFacet);   
                }                
            }
        }

        public void Deindex(EntitiesV2.Product subjects)
        {
        }
    }
}
