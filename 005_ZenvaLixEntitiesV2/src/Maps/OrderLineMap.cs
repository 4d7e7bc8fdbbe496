/*
 * Maps an order line with its SKU and variant SKU.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// A line of an order.
    /// </summary>
    public class OrderLineMap : BaseClassMap<OrderLine>
    {
        public OrderLineMap()
        {
            Id(x => x.OrderLineId);
            Map(x => x.Sku);
            Map(x => x.VariantSku);
            // The purchase order reference is stored in OrderId and is required. No cache is set
            // up for lines.
            References(x => x.PurchaseOrder).Column("OrderId").Not.Nullable();
        }
    }
}
