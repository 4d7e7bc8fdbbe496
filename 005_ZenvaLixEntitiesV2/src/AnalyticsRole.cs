namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// The permission for analytics in a store.
    /// </summary>
    public class AnalyticsRole : Role
    {
        protected AnalyticsRole()
        {
        }

        public AnalyticsRole(ProductCatalogGroup productCatalogGroup) : base("Analytics")
        {
        }
    }
}
