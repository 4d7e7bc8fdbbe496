namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// The permission to delete stores.
    /// </summary>
    public class DeleteProductCatalogGroupRole : Role
    {
        public DeleteProductCatalogGroupRole() : base("Delete store")
        {
        }
    }
}
