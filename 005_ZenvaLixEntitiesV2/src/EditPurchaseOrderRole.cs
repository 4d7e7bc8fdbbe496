namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// The permission for edit purchase order in a store.
    /// </summary>
    public class EditPurchaseOrderRole : Role
    {
        protected EditPurchaseOrderRole()
        {
        }

        public EditPurchaseOrderRole(ProductCatalogGroup productCatalogGroup) : base("Edit purchase order")
        {
        }
    }
}
