/*
 * Holds one culture-free property value of a product and exposes it through IProperty alongside
 * the per-culture values.
 */
using ZenvaLix.EntitiesV2.Definitions;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A property value of a product, in no culture.
    /// </summary>
    public class ProductProperty : IEntity, IProperty
    {
        public virtual int ProductPropertyId { get; set; }

        public virtual string Value { get; set; }

        public virtual Product Product { get; set; }

        public virtual ProductDefinitionField ProductDefinitionField { get; set; }

        public virtual int Id
        {
            get { return ProductPropertyId; }
        }

        /// <summary>
        /// Always null, marking a value that belongs to no culture.
        /// </summary>
        public virtual string CultureCode
        {
            get { return null; }
        }

        /// <summary>
        /// Returns the same field as ProductDefinitionField, typed as IDefinitionField.
        /// </summary>
        public virtual IDefinitionField GetDefinitionField()
        {
            return ProductDefinitionField;
        }

        public virtual object GetValue()
        {
            return Value;
        }
    }
}
