namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// Met by products of a catalog.
    /// </summary>
    public class ProductCatalogTarget : Target
    {
        public virtual int ProductCatalogTargetId { get; set; }

        public virtual string Name { get; set; }
    }
}
