namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// The role of a store, under which its other roles hang.
    /// </summary>
    public class ProductCatalogGroupRole : Role
    {
        protected ProductCatalogGroupRole()
        {
        }

        public ProductCatalogGroupRole(ProductCatalogGroup productCatalogGroup) : base(productCatalogGroup.Name)
        {
            ProductCatalogGroup = productCatalogGroup;
        }

        public virtual ProductCatalogGroup ProductCatalogGroup { get; set; }
    }
}
