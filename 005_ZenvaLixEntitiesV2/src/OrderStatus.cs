using System.Collections.Generic;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A status an order can be in.
    /// </summary>
    public class OrderStatus : IEntity
    {
        public virtual int OrderStatusId { get; set; }

        public virtual string Name { get; set; }

        public virtual ISet<PurchaseOrder> PurchaseOrders { get; set; } = new HashSet<PurchaseOrder>();

        public virtual int Id
        {
            get { return OrderStatusId; }
        }
    }
}
