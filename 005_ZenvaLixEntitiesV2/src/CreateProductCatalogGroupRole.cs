namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// The permission to create stores.
    /// </summary>
    public class CreateProductCatalogGroupRole : Role
    {
        public CreateProductCatalogGroupRole() : base("Create store")
        {
        }
    }
}
