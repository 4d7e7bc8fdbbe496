namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// The permission for purchase orders in a store.
    /// </summary>
    public class PurchaseOrderRole : Role
    {
        protected PurchaseOrderRole()
        {
        }

        public PurchaseOrderRole(ProductCatalogGroup productCatalogGroup) : base("Purchase orders")
        {
        }
    }
}
