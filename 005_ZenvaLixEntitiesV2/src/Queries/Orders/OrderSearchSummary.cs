/*
 * Flat order search row; each property name must equal a column alias in OrdersSearchSummaryQuery
 * so the alias-to-bean transformer fills it.
 */
using System;

namespace ZenvaLix.EntitiesV2.Queries.Orders
{
	public class OrderSearchSummary
	{
		public int OrderId { get; set; }
		public string OrderNumber { get; set; }
		public string CustomerName { get; set; }
		public string OrderStatus { get; set; }
		public DateTime Submitted { get; set; }
		public string StoreName { get; set; }
		public string Currency { get; set; }
		public decimal OrderTotal { get; set; }
	}
}
