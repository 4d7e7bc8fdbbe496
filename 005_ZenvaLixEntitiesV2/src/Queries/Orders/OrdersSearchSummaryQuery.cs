/*
 * Searches orders with raw SQL and returns up to 2000 OrderSearchSummary rows. Each optional
 * filter adds an AND fragment to the WHERE clause through a format placeholder. Execute binds that
 * fragment's named parameter under the same condition, so the two must be added or left out
 * together. A parameter bound without its fragment, or left unbound, makes the query fail. The
 * store and status filters treat -1 as no filter, and the text filters are skipped when blank.
 */
using System.Collections.Generic;
using NHibernate;
using NHibernate.Transform;

namespace ZenvaLix.EntitiesV2.Queries.Orders
{
	public class OrdersSearchSummaryQuery : ICannedQuery<OrderSearchSummary>
	{
		readonly string _cultureCode;
		readonly string _orderNumber;
		readonly string _firstName;
		readonly string _lastName;
		readonly string _email;
		readonly string _phoneNumber;
		readonly int _orderStatusId;
		readonly int _productCatalogGroupId;
		readonly string _paymentReference;
		/// <summary>
		/// Not readonly, because Execute may replace a null or empty list with {-1}, which then
		/// stays on the instance.
		/// </summary>
		IList<int> _allowedStoreIds;

		public OrdersSearchSummaryQuery(string cultureCode, string orderNumber, string firstName, string lastName, string email, string phoneNumber, int orderStatusId, int productCatalogGroupId, string paymentReference, IList<int> allowedStoreIds)
		{
			_cultureCode = cultureCode;
			_orderNumber = orderNumber;
			_firstName = firstName;
			_lastName = lastName;
			_email = email;
			_phoneNumber = phoneNumber;
			_orderStatusId = orderStatusId;
			_productCatalogGroupId = productCatalogGroupId;
			_paymentReference = paymentReference;
			_allowedStoreIds = allowedStoreIds;
		}

		public IEnumerable<OrderSearchSummary> Execute(ISession session)
		{
			if (_allowedStoreIds == null || _allowedStoreIds.Count == 0)
			{
				_allowedStoreIds = new List<int> {-1};
			}

			// DISTINCT is needed because the LEFT JOIN to payments gives one row per payment. Each
			// OUTER APPLY with TOP 1 adds at most one row and keeps the order when the related row
			// is missing. Placeholders {0} to {7} take the store, status, first name, last name,
			// order number, email, phone and payment fragments, in that order.
			var query = session.CreateSQLQuery(string.Format(@"SELECT DISTINCT
					po.OrderId						AS OrderId,
					po.OrderNumber					AS OrderNumber,
					po.CompletedDate				AS Submitted,
					po.OrderTotal					AS OrderTotal,
					currency.ISOCode				AS Currency,
					store.Name						AS StoreName,
					customer.FirstName + ' ' + customer.LastName		AS CustomerName,
					orderStatus.Name	AS OrderStatus
				FROM
					zenvaLix_PurchaseOrder po
                    OUTER APPLY
						(
							SELECT TOP 1 * 
							FROM zenvaLix_Currency currency
							WHERE po.CurrencyId = currency.CurrencyId
						) AS currency
					OUTER APPLY
						(
							SELECT TOP 1 * 
							FROM zenvaLix_ProductCatalogGroup store
							WHERE po.ProductCatalogGroupId = store.ProductCatalogGroupId
						) AS store
					OUTER APPLY
						(
							SELECT TOP 1 orderStatus.*
							FROM zenvaLix_OrderStatus orderStatus
							WHERE po.OrderStatusId = orderStatus.OrderStatusId
						) AS orderStatus
					OUTER APPLY
						(
							SELECT TOP 1 * 
							FROM zenvaLix_Customer customer
							WHERE po.CustomerId = customer.CustomerId
						) AS customer
					OUTER APPLY
						(
							SELECT TOP 1 *
							FROM zenvaLix_OrderAddress oa
							WHERE po.BillingAddressId = oa.OrderAddressId
						) AS orderAddress
                    LEFT JOIN zenvaLix_Payment payment ON po.OrderId = payment.OrderId
				WHERE
					po.ProductCatalogGroupId in (:AllowedStoreIds)
					{0} {1} {2} {3} {4} {5} {6} {7} 
			", SetStoreWhereClause(), SetOrderStatusWhereClause(), SetFirstNameWhereClause(), SetLastNameWhereClause(), SetOrderNumberWhereClause(), SetEmailAddressWhereClause(), SetPhoneNumberWhereClause(), SetPaymentReferenceWhereClause())).SetParameterList("AllowedStoreIds", _allowedStoreIds);
			
			// StoreId is also limited by the allowed list, so a store outside that list returns no
			// rows.
			if (_productCatalogGroupId != -1)
			{
				query.SetParameter("StoreId", _productCatalogGroupId);
			}

			if (_orderStatusId != -1)
			{
				query.SetParameter("OrderStatusId", _orderStatusId);
			}

			// Text filters become substring matches, so the first name ann matches any name
			// containing ann.
			if (!string.IsNullOrWhiteSpace(_firstName))
			{
				query.SetParameter("FirstName", FormatParameter(_firstName));
			}

			if (!string.IsNullOrWhiteSpace(_lastName))
			{
				query.SetParameter("LastName", FormatParameter(_lastName));
			}

			if (!string.IsNullOrWhiteSpace(_orderNumber))
			{
				query.SetParameter("OrderNumber", FormatParameter(_orderNumber));
			}

			if (!string.IsNullOrWhiteSpace(_email))
			{
				query.SetParameter("EmailAddress", FormatParameter(_email));
			}

			if (!string.IsNullOrWhiteSpace(_phoneNumber))
			{
				query.SetParameter("PhoneNumber", FormatParameter(_phoneNumber));
			}


			if (!string.IsNullOrWhiteSpace(_paymentReference))
			{
				query.SetParameter("PaymentReference", FormatParameter(_paymentReference));
			}

			// Results are capped at 2000 rows, and each row's columns are copied into an
			// OrderSearchSummary by alias.
			return query
				.SetMaxResults(2000)
				.SetResultTransformer(
				   new AliasToBeanResultTransformer(typeof (OrderSearchSummary)))
				.List<OrderSearchSummary>();
		}

		private string SetOrderNumberWhereClause()
		{
			if (string.IsNullOrWhiteSpace(_orderNumber))
			{
				return string.Empty;
			}
			return "AND po.OrderNumber like :OrderNumber";
		}

		private string SetLastNameWhereClause()
		{
			if (string.IsNullOrWhiteSpace(_lastName))
			{
				return string.Empty;
			}
			// A name matches if either the customer record or the billing address holds it; one
			// parameter serves both.
			return "AND (customer.LastName like :LastName OR orderAddress.LastName like :LastName )";
		}

		private string SetFirstNameWhereClause()
		{
			if (string.IsNullOrWhiteSpace(_firstName))
			{
				return string.Empty;
			}

			return "AND (customer.FirstName like :FirstName OR orderAddress.FirstName like :FirstName )";
		}

		private string SetEmailAddressWhereClause()
		{
			if (string.IsNullOrWhiteSpace(_email)) {
				return string.Empty;
			}
			return "AND (customer.EmailAddress like :EmailAddress OR orderAddress.EmailAddress like :EmailAddress )";
		}

		private string SetPhoneNumberWhereClause()
		{
			if (string.IsNullOrWhiteSpace(_phoneNumber)) {
				return string.Empty;
			}
			// Landline and mobile numbers are searched on both the customer and the billing
			// address.
			return "AND (customer.PhoneNumber like :PhoneNumber OR orderAddress.PhoneNumber like :PhoneNumber OR customer.MobilePhoneNumber like :PhoneNumber OR orderAddress.MobilePhoneNumber like :PhoneNumber)";
		}

		private string SetOrderStatusWhereClause()
		{
			if (_orderStatusId == -1)
			{
				return string.Empty;
			}
			return "AND po.OrderStatusId = :OrderStatusId";
		}

		private string SetPaymentReferenceWhereClause()
		{
			if (string.IsNullOrWhiteSpace(_paymentReference))
			{
				return string.Empty;
			}
			// Matches any payment of the order, which is one source of the duplicate rows DISTINCT
			// removes.
			return "AND payment.ReferenceId like :PaymentReference";
		}

		private string SetStoreWhereClause()
		{
			if (_productCatalogGroupId == -1)
			{
				return string.Empty;
			}
			return "AND po.ProductCatalogGroupId = :StoreId";
		}

		/// <summary>
		/// Wraps input as a LIKE substring pattern, so 1234 becomes %1234%. A null input stays
		/// null.
		/// </summary>
		private string FormatParameter(string input)
		{
			return input == null ? null : $"%{input}%";
		}
	}
}
