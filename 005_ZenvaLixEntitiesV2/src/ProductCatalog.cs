namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A catalog of a product catalog group (a store).
    /// </summary>
    public class ProductCatalog : IEntity
    {
        public virtual int ProductCatalogId { get; set; }

        public virtual string Name { get; set; }

        public virtual bool Deleted { get; set; }

        public virtual ProductCatalogGroup ProductCatalogGroup { get; set; }

        public virtual int Id
        {
            get { return ProductCatalogId; }
        }
    }
}
