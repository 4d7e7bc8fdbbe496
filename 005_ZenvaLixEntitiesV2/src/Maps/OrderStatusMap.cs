/*
 * Maps order statuses with a required name, cached in the transaction region.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// A status of orders.
    /// </summary>
    public class OrderStatusMap : BaseClassMap<OrderStatus>
    {
        public OrderStatusMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.TransactionFoundation);
            Id(x => x.OrderStatusId);
            Map(x => x.Name).Not.Nullable();
            // Orders are inverse with no cascade, so saving or deleting a status leaves its orders
            // alone.
            HasMany(x => x.PurchaseOrders).AsSet().Inverse();
        }
    }
}
