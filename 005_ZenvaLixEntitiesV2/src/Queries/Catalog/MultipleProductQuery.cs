/*
 * Loads a set of products by id together with most of their related data in one database round
 * trip. Execute registers a series of NHibernate future queries that all filter on the same id
 * list, each join-fetching a different branch: definition fields and data types, definition
 * relations, descriptions, prices, properties, categories and variants with their own collections.
 * Only the first future's result is returned. The others run in the same batch when it is
 * enumerated and fill collections on the entities the session already tracks, so the returned
 * products come back with those collections loaded. The caching flag and the catalog cache region
 * apply to every query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;

namespace ZenvaLix.EntitiesV2.Queries.Catalog
{
	public class MultipleProductQuery : ICannedQuery<Product>
	{
		/// <summary>
		/// Ids are written into the query text rather than bound as parameters, so each distinct id
		/// list produces different HQL.
		/// </summary>
		private readonly IList<int> _productIds;
		private readonly bool _cachable;
		/// <summary>
		/// Passed to SetTimeout on every query in Execute.
		/// </summary>
		private const int TimeoutPeriod = 6000;

		public MultipleProductQuery(IList<int> productIds, bool cachable)
		{
			_productIds = productIds;
			_cachable = cachable;
		}

		/// <summary>
		/// Replaces the {0} placeholder with the ids joined by commas; for ids 3, 7 and 12 the
		/// filter becomes "where p.ProductId in (3,7,12)". The templates must contain no other
		/// braces, because String.Format would read them as format items.
		/// </summary>
		private string MutateForProducts(IList<int> ids, string stringToMutate) {
			return String.Format(
				stringToMutate, 
				string.Join(",", ids));
		}

		public IEnumerable<Product> Execute(ISession session)
		{
			// An empty list would produce "in ()", which is not valid HQL, so both null and empty
			// input return an empty list without touching the session.
			if(_productIds == null || !_productIds.Any())
			{
				return new List<Product>();
			}

			var cacheRegion = Constants.Cache.Regions.CatalogFoundation;

			// This is the only future whose result is returned. Because of the inner join fetch on
			// ProductDefinition, a product without a definition is not returned.
			var products = session.CreateQuery( MutateForProducts(_productIds,
				@"
				select p from Product p
				inner join fetch p.ProductDefinition
				where p.ProductId in ({0})") ).SetCacheable(_cachable).SetCacheRegion(cacheRegion).SetTimeout(TimeoutPeriod).Future<Product>() ;
			
			// The results of this future and the ones after it are discarded. They exist so that
			// their join-fetched collections are loaded onto the same session-tracked Product
			// instances. Fetching each collection branch in its own query keeps rows from
			// multiplying across collections, as they would in a single join.
			session.CreateQuery( MutateForProducts(_productIds, 
				@"
				select p from Product p
				inner join fetch p.ProductDefinition definition
				inner join fetch definition.ProductDefinitionFields field
				inner join fetch field.DataType dataType
				left outer join fetch dataType.DataTypeEnums
				where p.ProductId in ({0})")).SetCacheable(_cachable).SetCacheRegion(cacheRegion).SetTimeout(TimeoutPeriod).Future<Product>();

			session.CreateQuery( MutateForProducts(_productIds, 
				@"
				select p from Product p
				inner join fetch p.ProductDefinition definition
				inner join fetch definition.ProductDefinitionRelations pdr
				where p.ProductId in ({0})")).SetCacheable(_cachable).SetCacheRegion(cacheRegion).SetTimeout(TimeoutPeriod).Future<Product>();

			session.CreateQuery( MutateForProducts(_productIds,
				@"
				select p from Product p
				inner join fetch p.ProductDefinition definition
				inner join fetch definition.ProductDefinitionFields field
				inner join fetch field.ProductDefinitionFieldDescriptions
				where p.ProductId in ({0})")).SetCacheable(_cachable).SetCacheRegion(cacheRegion).SetTimeout(TimeoutPeriod).Future<Product>();

			session.CreateQuery( MutateForProducts(_productIds,
				@"
				select p from Product p
				left outer join fetch p.ProductDescriptions description
				where p.ProductId in ({0})")).SetCacheable(_cachable).SetCacheRegion(cacheRegion).SetTimeout(TimeoutPeriod).Future<Product>();

			// Selects descriptions rather than products, so ProductDescriptionProperties is filled
			// on the description entities that the previous query attached to each product.
			session.CreateQuery( MutateForProducts(_productIds, 
				@"
				select d from Product p
				inner join p.ProductDescriptions d
				left outer join fetch d.ProductDescriptionProperties dp
				where p.ProductId in ({0})")).SetCacheable(_cachable).SetCacheRegion(cacheRegion).SetTimeout(TimeoutPeriod).Future<ProductDescription>();

			session.CreateQuery( MutateForProducts(_productIds, 
				@"
				select p from Product p
				inner join fetch p.PriceGroupPrices pgp
				inner join fetch pgp.PriceGroup pg
				inner join fetch pg.Currency c
				where p.ProductId in ({0})")).SetCacheable(_cachable).SetCacheRegion(cacheRegion).SetTimeout(TimeoutPeriod).Future<Product>();

			session.CreateQuery( MutateForProducts(_productIds, 
				@"
				select p from Product p
				left outer join fetch p.ProductProperties pp
				where p.ProductId in ({0})")).SetCacheable(_cachable).SetCacheRegion(cacheRegion).SetTimeout(TimeoutPeriod).Future<Product>();

			session.CreateQuery( MutateForProducts(_productIds, 
				@"
				select p from Product p
				left outer join fetch p.CategoryProductRelations cpr
				where p.ProductId in ({0})")).SetCacheable(_cachable).SetCacheRegion(cacheRegion).SetTimeout(TimeoutPeriod).Future<Product>();

			session.CreateQuery( MutateForProducts(_productIds, 
				@"
				select p from Product p
				left outer join fetch p.ProductRelations pr
				where p.ProductId in ({0})")).SetCacheable(_cachable).SetCacheRegion(cacheRegion).SetTimeout(TimeoutPeriod).Future<Product>();

            
			// Products with no variants yield no rows here. The queries below start from each
			// variant, which is itself a Product entity, and fetch that variant's own collections.
			session.CreateQuery( MutateForProducts(_productIds, 
				@"
				select p from Product p
				inner join fetch p.Variants
				where p.ProductId in ({0})")).SetCacheable(_cachable).SetCacheRegion(cacheRegion).SetTimeout(TimeoutPeriod).Future<Product>();

			session.CreateQuery( MutateForProducts(_productIds, 
				@"
				select v from Product p
				inner join p.Variants v
				left outer join fetch v.PriceGroupPrices pgp
				left outer join fetch pgp.PriceGroup pg
				left outer join fetch pg.Currency c
				where p.ProductId in ({0})")).SetCacheable(_cachable).SetCacheRegion(cacheRegion).SetTimeout(TimeoutPeriod).Future<Product>();

			session.CreateQuery( MutateForProducts(_productIds, 
				@"
				select v from Product p
				inner join p.Variants v
				left outer join fetch v.ProductDescriptions d
				where p.ProductId in ({0})")).SetCacheable(_cachable).SetCacheRegion(cacheRegion).SetTimeout(TimeoutPeriod).Future<Product>();

			session.CreateQuery( MutateForProducts(_productIds, 
				@"
				select d from Product p
				inner join p.Variants v
				inner join v.ProductDescriptions d
				left outer join fetch d.ProductDescriptionProperties dp
				where p.ProductId in ({0})")).SetCacheable(_cachable).SetCacheRegion(cacheRegion).SetTimeout(TimeoutPeriod).Future<ProductDescription>();

			session.CreateQuery( MutateForProducts(_productIds, 
				@"
				select v from Product p
				inner join p.Variants v
				left outer join fetch v.ProductProperties pp
				where p.ProductId in ({0})")).SetCacheable(_cachable).SetCacheRegion(cacheRegion).SetTimeout(TimeoutPeriod).Future<Product>();

			session.CreateQuery( MutateForProducts(_productIds, 
				@"
				select v from Product p
				inner join p.Variants v
				left outer join fetch v.ProductReviews pr
				where p.ProductId in ({0})")).SetCacheable(_cachable).SetCacheRegion(cacheRegion).SetTimeout(TimeoutPeriod).Future<Product>();

			session.CreateQuery( MutateForProducts(_productIds, 
				@"
				select v from Product p
				inner join p.Variants v
				left outer join fetch v.CategoryProductRelations cpr
				where p.ProductId in ({0})")).SetCacheable(_cachable).SetCacheRegion(cacheRegion).SetTimeout(TimeoutPeriod).Future<Product>();

			session.CreateQuery( MutateForProducts(_productIds, 
				@"
				select v from Product p
				inner join p.Variants v
				left outer join fetch v.Variants vv
				where p.ProductId in ({0})")).SetCacheable(_cachable).SetCacheRegion(cacheRegion).SetTimeout(TimeoutPeriod).Future<Product>();

			session.CreateQuery( MutateForProducts(_productIds, 
				@"
				select v from Product p
				inner join p.Variants v
				left outer join fetch v.ProductRelations prs
				where p.ProductId in ({0})")).SetCacheable(_cachable).SetCacheRegion(cacheRegion).SetTimeout(TimeoutPeriod).Future<Product>();

			// Fetches each variant's ParentProduct, linking the variants back to the products
			// loaded above.
			session.CreateQuery( MutateForProducts(_productIds, 
				@"
				select v from Product p
				inner join p.Variants v
				inner join fetch v.ParentProduct
				where p.ProductId in ({0})")).SetCacheable(_cachable).SetCacheRegion(cacheRegion).SetTimeout(TimeoutPeriod).Future<Product>();

			// Enumerating the first future sends every future registered so far in one batch. A
			// query added after this call would run in its own round trip.
			return products.ToList();
		}

	}
}
