namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// The permission for delete product catalog in a store.
    /// </summary>
    public class DeleteProductCatalogRole : Role
    {
        protected DeleteProductCatalogRole()
        {
        }

        public DeleteProductCatalogRole(ProductCatalogGroup productCatalogGroup) : base("Delete product catalog")
        {
        }
    }
}
