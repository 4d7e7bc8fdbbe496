namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A payment made for an order.
    /// </summary>
    public class Payment : IEntity
    {
        public virtual int PaymentId { get; set; }

        public virtual string ReferenceId { get; set; }

        public virtual PurchaseOrder PurchaseOrder { get; set; }

        public virtual int Id
        {
            get { return PaymentId; }
        }
    }
}
