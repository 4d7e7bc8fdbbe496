namespace ZenvaLix.EntitiesV2.Queries.Marketing
{
    /// <summary>
    /// A store's id and name.
    /// </summary>
    public class ProductCatalogGroupView
    {
        public string Name { get; set; }

        public int ProductCatalogGroupId { get; set; }
    }
}
