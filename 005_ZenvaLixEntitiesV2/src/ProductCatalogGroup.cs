/*
 * Holds a store: a named group of catalogs with a soft-delete flag.
 */
using System.Collections.Generic;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A store: a group of product catalogs.
    /// </summary>
    public class ProductCatalogGroup : IEntity
    {
        public virtual int ProductCatalogGroupId { get; set; }

        public virtual string Name { get; set; }

        public virtual bool Deleted { get; set; }

        /// <summary>
        /// Not kept in step with ProductCatalog.ProductCatalogGroup automatically; the example adds
        /// the catalog here by hand.
        /// </summary>
        public virtual ISet<ProductCatalog> ProductCatalogs { get; set; } = new HashSet<ProductCatalog>();

        public virtual int Id
        {
            get { return ProductCatalogGroupId; }
        }
    }
}
