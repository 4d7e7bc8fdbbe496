namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A voucher code and how often it was used.
    /// </summary>
    public class VoucherCode : IEntity
    {
        public virtual int VoucherCodeId { get; set; }

        public virtual string Code { get; set; }

        public virtual int NumberUsed { get; set; }

        public virtual int MaxUses { get; set; }

        public virtual VoucherTarget VoucherTarget { get; set; }

        public virtual int Id
        {
            get { return VoucherCodeId; }
        }
    }
}
