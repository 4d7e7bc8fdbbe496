namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A key and value stored with a payment.
    /// </summary>
    public class PaymentProperty : IEntity
    {
        public virtual int PaymentPropertyId { get; set; }

        public virtual string Key { get; set; }

        public virtual string Value { get; set; }

        public virtual Payment Payment { get; set; }

        public virtual int Id
        {
            get { return PaymentPropertyId; }
        }
    }
}
