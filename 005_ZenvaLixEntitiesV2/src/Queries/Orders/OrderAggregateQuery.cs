using System.Collections.Generic;
using NHibernate;

namespace ZenvaLix.EntitiesV2.Queries.Orders
{
    /// <summary>
    /// An order, aliased po, with its lines and the associations it is read with; a subclass
    /// appends the where clause that picks the order.
    /// </summary>
    public abstract class OrderAggregateQuery : ICannedQuery<PurchaseOrder>
    {
        public IEnumerable<PurchaseOrder> Execute(ISession session)
        {
            const string query = @"select distinct po from PurchaseOrder po
                left join fetch po.OrderLines
                left join fetch po.OrderStatus
                left join fetch po.Customer
                left join fetch po.BillingAddress
                left join fetch po.BillingCurrency
                left join fetch po.ProductCatalogGroup";
            return GetQuery(session, query).List<PurchaseOrder>();
        }

        protected abstract IQuery GetQuery(ISession session, string query);
    }
}
