namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// The role of a price group in a store.
    /// </summary>
    public class PriceGroupRole : Role
    {
        protected PriceGroupRole()
        {
        }

        public PriceGroupRole(ProductCatalogGroup productCatalogGroup, PriceGroup priceGroup) : base(priceGroup.Name)
        {
            PriceGroup = priceGroup;
        }

        public virtual PriceGroup PriceGroup { get; set; }
    }
}
