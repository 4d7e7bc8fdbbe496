namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A status a payment can be in.
    /// </summary>
    public class PaymentStatus : IEntity
    {
        public virtual int PaymentStatusId { get; set; }

        public virtual string Name { get; set; }

        public virtual int Id
        {
            get { return PaymentStatusId; }
        }
    }
}
