/*
 * Loads one order status by id and, in the same round trip, fills the session with its purchase
 * orders and each order's customer, billing address, billing currency and catalog group. Six
 * future queries are queued, but only the first is returned. Enumerating it runs all six together,
 * so later navigation of these associations needs no lazy loads.
 */
using System.Collections.Generic;
using NHibernate;

namespace ZenvaLix.EntitiesV2.Queries.Orders
{
	public class OrderStatusQuery : ICannedQuery<OrderStatus>
	{
		readonly int _orderStatusId;
		public OrderStatusQuery(int orderStatusId)
		{
			_orderStatusId = orderStatusId;
		}

		public IEnumerable<OrderStatus> Execute(ISession session)
		{
			const bool cacheable = true;
			var cacheRegion = Constants.Cache.Regions.CatalogFoundation;

			var orderStatuses = session.CreateQuery(
				@"
                select orderStatus from OrderStatus orderStatus
                where orderStatus.OrderStatusId = :orderStatusId")
				.SetParameter("orderStatusId", _orderStatusId)
				.SetCacheable(cacheable)
				.SetCacheRegion(cacheRegion)
				.Future<OrderStatus>();

			// Its results are discarded. The fetch join fills PurchaseOrders on the same status
			// instance the first query returns, because the session keeps one instance per id.
			session.CreateQuery(
				@"
                select orderStatus from OrderStatus orderStatus
				left outer join fetch orderStatus.PurchaseOrders
                where orderStatus.OrderStatusId = :orderStatusId")
				.SetParameter("orderStatusId", _orderStatusId)
				.SetCacheable(cacheable)
				.SetCacheRegion(cacheRegion)
				.Future<OrderStatus>();

			// The inner join reaches each order so that its Customer can be fetched. A status with
			// no orders yields no rows here, and the returned result does not depend on them.
			session.CreateQuery(
				@"
                select orderStatus from OrderStatus orderStatus
				inner join orderStatus.PurchaseOrders po
				left outer join fetch po.Customer
                where orderStatus.OrderStatusId = :orderStatusId")
				.SetParameter("orderStatusId", _orderStatusId)
				.SetCacheable(cacheable)
				.SetCacheRegion(cacheRegion)
				.Future<OrderStatus>();

			session.CreateQuery(
				@"
                select orderStatus from OrderStatus orderStatus
				inner join orderStatus.PurchaseOrders po
				left outer join fetch po.BillingAddress
                where orderStatus.OrderStatusId = :orderStatusId")
				.SetParameter("orderStatusId", _orderStatusId)
				.SetCacheable(cacheable)
				.SetCacheRegion(cacheRegion)
				.Future<OrderStatus>();

			session.CreateQuery(
				@"
                select orderStatus from OrderStatus orderStatus
				inner join orderStatus.PurchaseOrders po
				left outer join fetch po.BillingCurrency
                where orderStatus.OrderStatusId = :orderStatusId")
				.SetParameter("orderStatusId", _orderStatusId)
				.SetCacheable(cacheable)
				.SetCacheRegion(cacheRegion)
				.Future<OrderStatus>();

			session.CreateQuery(
				@"
                select orderStatus from OrderStatus orderStatus
				inner join orderStatus.PurchaseOrders po
				left outer join fetch po.ProductCatalogGroup
                where orderStatus.OrderStatusId = :orderStatusId")
				.SetParameter("orderStatusId", _orderStatusId)
				.SetCacheable(cacheable)
				.SetCacheRegion(cacheRegion)
				.Future<OrderStatus>();


			// Returned before enumeration, so any new priming future must be queued before this
			// line to join the batch.
			return orderStatuses;
		}
	}
}
