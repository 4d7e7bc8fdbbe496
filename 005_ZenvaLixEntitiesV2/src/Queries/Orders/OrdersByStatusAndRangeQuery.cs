/*
 * Lists purchase orders inside a date window as PurchaseOrderSummary rows, newest first. The list
 * can be narrowed to one status and to a set of catalog groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Linq;

namespace ZenvaLix.EntitiesV2.Queries.Orders
{
	public class OrdersByStatusAndRangeQuery : ICannedQuery<PurchaseOrderSummary>
	{
		private readonly DateTime _completedAfter;
		private readonly DateTime _completedBefore;
		private readonly OrderStatus _orderStatus;
		private readonly IList<ProductCatalogGroup> _productCatalogGroups;

		public OrdersByStatusAndRangeQuery(
			DateTime completedAfter,
			DateTime completedBefore,
			OrderStatus orderStatus = null,
			IList<ProductCatalogGroup> productCatalogGroups = null)
		{
			_completedAfter = completedAfter;
			_completedBefore = completedBefore;
			_orderStatus = orderStatus;
			_productCatalogGroups = productCatalogGroups;
		}

		public IEnumerable<PurchaseOrderSummary> Execute(NHibernate.ISession session)
		{
			// An order is judged by CompletedDate when it has one and by CreatedDate otherwise,
			// with both bounds inclusive. For example, an uncompleted order created inside the
			// window is included.
			var query = session.Query<PurchaseOrder>()
				.Where(x => (x.CompletedDate == null && x.CreatedDate >= _completedAfter && x.CreatedDate <= _completedBefore) || (x.CompletedDate >= _completedAfter && x.CompletedDate <= _completedBefore));

			// A null status or a null group list leaves that filter off.
			if (_orderStatus != null)
			{
				query = query.Where(x => x.OrderStatus == _orderStatus);
			}

			if (_productCatalogGroups != null)
			{
				query = query.Where(x => _productCatalogGroups.Contains(x.ProductCatalogGroup));
			}

			// Ties on CompletedDate, including orders that have none, are ordered by CreatedDate.
			query = query.OrderByDescending(x => x.CompletedDate)
				.ThenByDescending(x => x.CreatedDate);

			// The projection runs in the query. CompletedDate falls back to CreatedDate, a null
			// total becomes 0, and CustomerName joins the billing first and last name with a
			// space.
			return query.Select(x => new PurchaseOrderSummary()
			{
				OrderId = x.OrderId,
				OrderNumber = x.OrderNumber,
				CustomerName = x.BillingAddress.FirstName + " " + x.BillingAddress.LastName,
				CompletedDate = x.CompletedDate ?? x.CreatedDate,
				OrderTotal = x.OrderTotal.GetValueOrDefault(0M),
				BillingCurrencyIsoCode = x.BillingCurrency.ISOCode,
				ProductCatalogGroupId = x.ProductCatalogGroup.ProductCatalogGroupId,
				ProductCatalogGroupName = x.ProductCatalogGroup.Name
			}).ToList();
		}
	}

	/// <summary>
	/// Projection target, one row per order.
	/// </summary>
	public class PurchaseOrderSummary
	{
		public int OrderId { get; set; }
		public string OrderNumber { get; set; }
		public string CustomerName { get; set; }
		public DateTime CompletedDate { get; set; }
		public decimal OrderTotal { get; set; }
		public string BillingCurrencyIsoCode { get; set; }
		public int ProductCatalogGroupId { get; set; }
		public string ProductCatalogGroupName { get; set; }
	}

}
