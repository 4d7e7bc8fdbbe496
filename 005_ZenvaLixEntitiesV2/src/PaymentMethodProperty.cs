/*
 * Holds one string value of a payment method for a definition field, with a culture code.
 */
namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A property value of a payment method.
    /// </summary>
    public class PaymentMethodProperty : IEntity
    {
        public virtual int PaymentMethodPropertyId { get; set; }

        public virtual string Value { get; set; }

        public virtual string CultureCode { get; set; }

        /// <summary>
        /// The field of the definition that this value fills.
        /// </summary>
        public virtual DefinitionField DefinitionField { get; set; }

        public virtual PaymentMethod PaymentMethod { get; set; }

        public virtual int Id
        {
            get { return PaymentMethodPropertyId; }
        }
    }
}
