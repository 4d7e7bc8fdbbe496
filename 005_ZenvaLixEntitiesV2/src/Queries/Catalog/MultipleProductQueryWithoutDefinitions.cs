/*
 * Loads products by id with their descriptions, prices, properties, categories, relations and
 * variants in one batched round trip, like MultipleProductQuery but with no ProductDefinition
 * joins, no query caching and no cache region. Execute registers NHibernate future queries on the
 * same id list. Only the first one's products are returned; the rest run in the same batch and
 * fill collections on the entities the session tracks.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;

namespace ZenvaLix.EntitiesV2.Queries.Catalog
{
	public class MultipleProductQueryWithoutDefinitions : ICannedQuery<Product>
	{
		/// <summary>
		/// Ids are written into the HQL text by MutateForProducts rather than bound as parameters.
		/// </summary>
		private readonly IList<int> _ids;
		private const int TimeoutPeriod = 6000;

		public MultipleProductQueryWithoutDefinitions(IList<int> productIds)
		{
			_ids = productIds;
		}

		/// <summary>
		/// Replaces {0} with the ids joined by commas, so ids 5 and 9 give "in (5,9)".
		/// </summary>
		private string MutateForProducts(IList<int> ids, string stringToMutate)
		{
			return string.Format(
				stringToMutate,
				string.Join(",", ids));
		}

		/// <summary>
		/// A null or empty id list returns an empty result, as "in ()" is not valid HQL.
		/// </summary>
		public IEnumerable<Product> Execute(ISession session)
		{
			if (_ids == null || !_ids.Any())
			{
				return new List<Product>();
			}

			// This query has no join, so every matching product is returned whether or not it has
			// a definition. It is the only future whose result is used.
			var products = session.CreateQuery(MutateForProducts(_ids,
				@"
				select p from Product p
				where p.ProductId in ({0})")).SetTimeout(TimeoutPeriod).Future<Product>();


			// The results of the later futures are discarded. Each one join-fetches a single
			// branch so that the matching collection is filled on the Product instances loaded by
			// the first query.
			session.CreateQuery(MutateForProducts(_ids,
				@"
				select p from Product p
				left outer join fetch p.ProductDescriptions description
				where p.ProductId in ({0})")).SetTimeout(TimeoutPeriod).Future<Product>();

			// Selects descriptions so that their ProductDescriptionProperties are filled on the
			// description entities attached by the previous query.
			session.CreateQuery(MutateForProducts(_ids,
				@"
				select d from Product p
				inner join p.ProductDescriptions d
				left outer join fetch d.ProductDescriptionProperties dp
				where p.ProductId in ({0})")).SetTimeout(TimeoutPeriod).Future<ProductDescription>();

			session.CreateQuery(MutateForProducts(_ids,
				@"
				select p from Product p
				inner join fetch p.PriceGroupPrices pgp
				inner join fetch pgp.PriceGroup pg
				inner join fetch pg.Currency c
				where p.ProductId in ({0})")).SetTimeout(TimeoutPeriod).Future<Product>();

			session.CreateQuery(MutateForProducts(_ids,
				@"
				select p from Product p
				left outer join fetch p.ProductProperties pp
				where p.ProductId in ({0})")).SetTimeout(TimeoutPeriod).Future<Product>();

			session.CreateQuery(MutateForProducts(_ids,
				@"
				select p from Product p
				left outer join fetch p.CategoryProductRelations cpr
				where p.ProductId in ({0})")).SetTimeout(TimeoutPeriod).Future<Product>();

			session.CreateQuery(MutateForProducts(_ids,
				@"
				select p from Product p
				left outer join fetch p.ProductRelations pr
				where p.ProductId in ({0})")).SetTimeout(TimeoutPeriod).Future<Product>();


			// From here the queries walk from each product to its variants, which are Product
			// entities, and fetch the variants' own prices, descriptions, properties, reviews,
			// categories, child variants, relations and parent.
			session.CreateQuery(MutateForProducts(_ids,
				@"
				select p from Product p
				inner join fetch p.Variants
				where p.ProductId in ({0})")).SetTimeout(TimeoutPeriod).Future<Product>();

			session.CreateQuery(MutateForProducts(_ids,
				@"
				select v from Product p
				inner join p.Variants v
				left outer join fetch v.PriceGroupPrices pgp
				left outer join fetch pgp.PriceGroup pg
				left outer join fetch pg.Currency c
				where p.ProductId in ({0})")).SetTimeout(TimeoutPeriod).Future<Product>();

			session.CreateQuery(MutateForProducts(_ids,
				@"
				select v from Product p
				inner join p.Variants v
				left outer join fetch v.ProductDescriptions d
				where p.ProductId in ({0})")).SetTimeout(TimeoutPeriod).Future<Product>();

			session.CreateQuery(MutateForProducts(_ids,
				@"
				select d from Product p
				inner join p.Variants v
				inner join v.ProductDescriptions d
				left outer join fetch d.ProductDescriptionProperties dp
				where p.ProductId in ({0})")).SetTimeout(TimeoutPeriod).Future<ProductDescription>();

			session.CreateQuery(MutateForProducts(_ids,
				@"
				select v from Product p
				inner join p.Variants v
				left outer join fetch v.ProductProperties pp
				where p.ProductId in ({0})")).SetTimeout(TimeoutPeriod).Future<Product>();

			session.CreateQuery(MutateForProducts(_ids,
				@"
				select v from Product p
				inner join p.Variants v
				left outer join fetch v.ProductReviews pr
				where p.ProductId in ({0})")).SetTimeout(TimeoutPeriod).Future<Product>();

			session.CreateQuery(MutateForProducts(_ids,
				@"
				select v from Product p
				inner join p.Variants v
				left outer join fetch v.CategoryProductRelations cpr
				where p.ProductId in ({0})")).SetTimeout(TimeoutPeriod).Future<Product>();

			session.CreateQuery(MutateForProducts(_ids,
				@"
				select v from Product p
				inner join p.Variants v
				left outer join fetch v.Variants vv
				where p.ProductId in ({0})")).SetTimeout(TimeoutPeriod).Future<Product>();

			session.CreateQuery(MutateForProducts(_ids,
				@"
				select v from Product p
				inner join p.Variants v
				left outer join fetch v.ProductRelations prs
				where p.ProductId in ({0})")).SetTimeout(TimeoutPeriod).Future<Product>();

			session.CreateQuery(MutateForProducts(_ids,
				@"
				select v from Product p
				inner join p.Variants v
				inner join fetch v.ParentProduct
				where p.ProductId in ({0})")).SetTimeout(TimeoutPeriod).Future<Product>();

			// ToList enumerates the first future, which executes every pending future in a single
			// batch. Queries must be registered before this point to share that batch.
			return products.ToList();
		}

    }
}
