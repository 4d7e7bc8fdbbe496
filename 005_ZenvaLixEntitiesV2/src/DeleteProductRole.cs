namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// The permission to delete products in a catalog.
    /// </summary>
    public class DeleteProductRole : Role
    {
        protected DeleteProductRole()
        {
        }

        public DeleteProductRole(ProductCatalogGroup productCatalogGroup, ProductCatalog productCatalog) : base("Delete product")
        {
        }
    }
}
