/*
 * Holds one per-culture property value of a product and exposes it through IProperty, taking its
 * culture from the owning description.
 */
using ZenvaLix.EntitiesV2.Definitions;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A multilingual property value, in its description's culture.
    /// </summary>
    public class ProductDescriptionProperty : IEntity, IProperty
    {
        public virtual int ProductDescriptionPropertyId { get; set; }

        public virtual string Value { get; set; }

        public virtual ProductDescription ProductDescription { get; set; }

        public virtual ProductDefinitionField ProductDefinitionField { get; set; }

        public virtual int Id
        {
            get { return ProductDescriptionPropertyId; }
        }

        /// <summary>
        /// Derived, not stored: it throws if ProductDescription is null and changes whenever the
        /// description's culture changes.
        /// </summary>
        public virtual string CultureCode
        {
            get { return ProductDescription.CultureCode; }
        }

        public virtual IDefinitionField GetDefinitionField()
        {
            return ProductDefinitionField;
        }

        /// <summary>
        /// Returns the raw string.
        /// </summary>
        public virtual object GetValue()
        {
            return Value;
        }
    }
}
