/*
 * Maps orders, cached read-write in the transaction region; lines and payments hang off the
 * order's OrderId and are saved and removed along with it.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// An order; its lines and payments point at it through OrderId.
    /// </summary>
    public class PurchaseOrderMap : BaseClassMap<PurchaseOrder>
    {
        public PurchaseOrderMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.TransactionFoundation);
            Id(x => x.OrderId);
            Map(x => x.OrderNumber);
            Map(x => x.BasketId).Not.Nullable();
            Map(x => x.CreatedDate).Not.Nullable();
            Map(x => x.CompletedDate);
            Map(x => x.OrderTotal);
            References(x => x.OrderStatus);
            References(x => x.Customer);
            References(x => x.BillingAddress);
            // Stored in a CurrencyId column, not one named after the property.
            References(x => x.BillingCurrency).Column("CurrencyId");
            References(x => x.ProductCatalogGroup);
            // Inverse: the line's own reference to the order writes OrderId, so each line must
            // point back at its order; removing a line from the set deletes it.
            HasMany(x => x.OrderLines).AsSet().Inverse().KeyColumn("OrderId").Cascade.AllDeleteOrphan();
            HasMany(x => x.Payments).AsSet().Inverse().KeyColumn("OrderId").Cascade.AllDeleteOrphan();
        }
    }
}
