/*
 * Restricts the order query text from OrderAggregateQuery to one basket id. The text must alias
 * the order as po and must not already have a where clause.
 */
using System;
using NHibernate;

namespace ZenvaLix.EntitiesV2.Queries.Orders
{
	public class SingleBasketQuery : OrderAggregateQuery
	{
		private readonly Guid _basketId;

		public SingleBasketQuery(Guid basketId)
		{
			_basketId = basketId;
		}

		protected override IQuery GetQuery(ISession session, string query)
		{
			query += " where po.BasketId = :basketId";

			return session.CreateQuery(query).SetParameter("basketId", _basketId).SetCacheable(false).SetCacheRegion(ZenvaLix.Constants.Cache.Regions.TransactionFoundation);
		}
	}
}
