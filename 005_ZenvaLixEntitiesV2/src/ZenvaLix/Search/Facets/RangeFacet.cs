using System.Collections.Generic;

namespace ZenvaLix.Search.Facets
{
    /// <summary>
    /// A facet whose values fall in ranges.
    /// </summary>
    public class RangeFacet
    {
        public string Name { get; set; }

        public IList<Range> Ranges { get; set; } = new List<Range>();
    }
}
