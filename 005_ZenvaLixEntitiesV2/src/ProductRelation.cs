/*
 * Holds a one-way link from Product to RelatedProduct.
 */
namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// Relates a product to another.
    /// </summary>
    public class ProductRelation : IEntity
    {
        public virtual int ProductRelationId { get; set; }

        public virtual Product Product { get; set; }

        /// <summary>
        /// Required by the mapping, as is Product.
        /// </summary>
        public virtual Product RelatedProduct { get; set; }

        public virtual int Id
        {
            get { return ProductRelationId; }
        }
    }
}
