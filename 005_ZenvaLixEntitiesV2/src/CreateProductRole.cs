namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// The permission to create products in a catalog.
    /// </summary>
    public class CreateProductRole : Role
    {
        protected CreateProductRole()
        {
        }

        public CreateProductRole(ProductCatalogGroup productCatalogGroup, ProductCatalog productCatalog) : base("Create product")
        {
        }
    }
}
