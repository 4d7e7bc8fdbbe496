namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// The permission to edit products in a catalog.
    /// </summary>
    public class EditProductRole : Role
    {
        protected EditProductRole()
        {
        }

        public EditProductRole(ProductCatalogGroup productCatalogGroup, ProductCatalog productCatalog) : base("Edit product")
        {
        }
    }
}
