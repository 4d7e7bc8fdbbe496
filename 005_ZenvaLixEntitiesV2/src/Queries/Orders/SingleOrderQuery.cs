/*
 * Restricts the order query text from OrderAggregateQuery to one order id. The text must alias the
 * order as po and must not already have a where clause.
 */
using NHibernate;

namespace ZenvaLix.EntitiesV2.Queries.Orders
{
	public class SingleOrderQuery : OrderAggregateQuery
	{
		readonly int _orderId;

		public SingleOrderQuery(int orderId)
		{
			_orderId = orderId;
		}

		protected override IQuery GetQuery(ISession session, string query)
		{
			query += " where po.OrderId = :orderId";

			return session.CreateQuery(query).SetParameter("orderId", _orderId).SetCacheable(false).SetCacheRegion(ZenvaLix.Constants.Cache.Regions.TransactionFoundation);
		}
	}
}
