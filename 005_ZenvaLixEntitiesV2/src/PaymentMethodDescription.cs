/*
 * Holds a payment method's display name and description for one culture code, pointing back at its
 * method.
 */
namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A payment method's texts in one culture.
    /// </summary>
    public class PaymentMethodDescription : IEntity
    {
        public virtual int PaymentMethodDescriptionId { get; set; }

        public virtual string CultureCode { get; set; }

        public virtual string DisplayName { get; set; }

        public virtual string Description { get; set; }

        public virtual PaymentMethod PaymentMethod { get; set; }

        /// <summary>
        /// Id returns the same value as PaymentMethodDescriptionId.
        /// </summary>
        public virtual int Id
        {
            get { return PaymentMethodDescriptionId; }
        }
    }
}
