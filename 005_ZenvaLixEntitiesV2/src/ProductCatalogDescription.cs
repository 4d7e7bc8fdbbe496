/*
 * Holds a catalog's display name for one culture code, pointing back at its catalog.
 */
namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A catalog's texts in one culture.
    /// </summary>
    public class ProductCatalogDescription : IEntity
    {
        public virtual int ProductCatalogDescriptionId { get; set; }

        public virtual string CultureCode { get; set; }

        public virtual string DisplayName { get; set; }

        public virtual ProductCatalog ProductCatalog { get; set; }

        /// <summary>
        /// Id exposes ProductCatalogDescriptionId.
        /// </summary>
        public virtual int Id
        {
            get { return ProductCatalogDescriptionId; }
        }
    }
}
