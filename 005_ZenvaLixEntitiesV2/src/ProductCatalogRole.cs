/*
 * Gives a catalog its own role, named after the catalog; the role's store is read through the
 * catalog rather than stored.
 */
namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// The role of a catalog in a store.
    /// </summary>
    public class ProductCatalogRole : Role
    {
        /// <summary>
        /// Left for NHibernate to materialise loaded roles.
        /// </summary>
        protected ProductCatalogRole()
        {
        }

        /// <summary>
        /// productCatalog must not be null, because its Name becomes the role name.
        /// </summary>
        public ProductCatalogRole(ProductCatalogGroup productCatalogGroup, ProductCatalog productCatalog) : base(productCatalog.Name)
        {
            ProductCatalog = productCatalog;
        }

        public virtual ProductCatalog ProductCatalog { get; set; }

        /// <summary>
        /// Throws if ProductCatalog is null; otherwise it always follows the catalog's current
        /// group.
        /// </summary>
        public virtual ProductCatalogGroup ProductCatalogGroup
        {
            get { return ProductCatalog.ProductCatalogGroup; }
        }
    }
}
