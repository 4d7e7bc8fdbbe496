namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// The permission for edit order status in a store.
    /// </summary>
    public class EditOrderStatusRole : Role
    {
        protected EditOrderStatusRole()
        {
        }

        public EditOrderStatusRole(ProductCatalogGroup productCatalogGroup) : base("Edit order status")
        {
        }
    }
}
