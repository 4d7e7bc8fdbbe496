namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// The permission for marketing in a store.
    /// </summary>
    public class MarketingRole : Role
    {
        protected MarketingRole()
        {
        }

        public MarketingRole(ProductCatalogGroup productCatalogGroup) : base("Marketing")
        {
        }
    }
}
