/*
 * Holds the fee that one payment method charges in one currency for one price group; Id returns
 * PaymentMethodFeeId to satisfy IEntity.
 */
namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A payment method's fee in a price group.
    /// </summary>
    public class PaymentMethodFee : IEntity
    {
        public virtual int PaymentMethodFeeId { get; set; }

        public virtual decimal Fee { get; set; }

        public virtual PaymentMethod PaymentMethod { get; set; }

        public virtual Currency Currency { get; set; }

        public virtual PriceGroup PriceGroup { get; set; }

        public virtual int Id
        {
            get { return PaymentMethodFeeId; }
        }
    }
}
