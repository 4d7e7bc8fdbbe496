namespace ZenvaLix.Search.Facets
{
    /// <summary>
    /// A facet of the search, by name in a culture.
    /// </summary>
    public class Facet
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string CultureCode { get; set; }
    }
}
