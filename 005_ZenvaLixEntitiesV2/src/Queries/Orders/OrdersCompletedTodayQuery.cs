/*
 * Returns orders that have an order number and were completed after local midnight today, limited
 * to the allowed catalog groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Linq;


namespace ZenvaLix.EntitiesV2.Queries.Orders
{
	public class OrdersCompletedTodayQuery : ICannedQuery<PurchaseOrder>
	{
		IList<int> _allowedStoreIds;
		public OrdersCompletedTodayQuery(IList<int> allowedStoreIds)
		{
			_allowedStoreIds = allowedStoreIds;
		}

		public IEnumerable<PurchaseOrder> Execute(ISession session)
		{
			// The id list must not be null. An empty list is replaced by {-1} so the IN list is
			// never empty, and the replacement stays on the instance.
			if (!_allowedStoreIds.Any())
			{
				_allowedStoreIds = new List<int> {-1};
			}

			return session.CreateQuery(@"
					SELECT 
						order
					FROM
						PurchaseOrder order
					WHERE
						order.ProductCatalogGroup.ProductCatalogGroupId in (:allowdStoreIds) AND
						order.OrderNumber IS NOT null AND
						order.CompletedDate > :today
				")
				.SetParameter("today", DateTime.Today).SetParameterList("allowdStoreIds", _allowedStoreIds).Future<PurchaseOrder>().ToList();
		}
	}
}
