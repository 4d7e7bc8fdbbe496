using System.Collections.Generic;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// Met by an order with one of its voucher codes.
    /// </summary>
    public class VoucherTarget : Target
    {
        public virtual int VoucherTargetId { get; set; }

        public virtual string Name { get; set; }

        public virtual ISet<VoucherCode> VoucherCodes { get; set; } = new HashSet<VoucherCode>();
    }
}
