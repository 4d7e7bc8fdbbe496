namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// Met by an order in a store.
    /// </summary>
    public class ProductCatalogGroupTarget : Target
    {
        public virtual int ProductCatalogGroupTargetId { get; set; }

        public virtual string Name { get; set; }
    }
}
