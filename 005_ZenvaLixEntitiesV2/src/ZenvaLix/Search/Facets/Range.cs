namespace ZenvaLix.Search.Facets
{
    /// <summary>
    /// One range of a range facet.
    /// </summary>
    public class Range
    {
        public decimal From { get; set; }

        public decimal To { get; set; }
    }
}
