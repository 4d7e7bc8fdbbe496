/*
 * Holds a product's display name and short and long descriptions for one culture, plus the
 * property values that belong to that culture.
 */
using System.Collections.Generic;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A product's texts in one culture, with its multilingual properties.
    /// </summary>
    public class ProductDescription : IEntity
    {
        public virtual int ProductDescriptionId { get; set; }

        public virtual string CultureCode { get; set; }

        public virtual string DisplayName { get; set; }

        public virtual string ShortDescription { get; set; }

        public virtual string LongDescription { get; set; }

        public virtual Product Product { get; set; }

        /// <summary>
        /// Product.GetProperties flattens these from every description, and each one reports this
        /// description's CultureCode.
        /// </summary>
        public virtual ISet<ProductDescriptionProperty> ProductDescriptionProperties { get; set; } = new HashSet<ProductDescriptionProperty>();

        public virtual int Id
        {
            get { return ProductDescriptionId; }
        }
    }
}
