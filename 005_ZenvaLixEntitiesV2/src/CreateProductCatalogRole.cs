namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// The permission for create product catalog in a store.
    /// </summary>
    public class CreateProductCatalogRole : Role
    {
        protected CreateProductCatalogRole()
        {
        }

        public CreateProductCatalogRole(ProductCatalogGroup productCatalogGroup) : base("Create product catalog")
        {
        }
    }
}
