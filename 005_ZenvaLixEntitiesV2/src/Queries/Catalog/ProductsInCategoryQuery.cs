/*
 * Loads the products linked to a category, ordered by the SortOrder of their category relation. It
 * also preloads their descriptions, properties, prices and variants in the same batch. Execute
 * queues the ordered result query and eleven more future queries over the same category. Their own
 * results are thrown away, but their join fetches fill collections on the products held by the
 * session. Enumerating the returned sequence runs all twelve together, so products arrive with
 * those collections already loaded instead of loading lazily one by one.
 */
using System.Collections.Generic;
using NHibernate;
using ZenvaLix.EntitiesV2;

namespace ZenvaLix.EntitiesV2.Queries.Catalog
{
	public class ProductsInCategoryQuery : ICannedQuery<Product>
	{
		/// <summary>
		/// Set once by the constructor and bound into every queued query.
		/// </summary>
		private Category Category { get; set; }
		
		public ProductsInCategoryQuery(Category category)
		{
			this.Category = category;
		}
		
		/// <summary>
		/// Nothing is sent to the database when this returns. The batch runs when the result is
		/// first enumerated, so that must happen while the session is still open. Each query is
		/// cacheable in the catalog region, so a repeat call for the same category can be answered
		/// from the query cache.
		/// </summary>
		public IEnumerable<Product> Execute(ISession session)
		{
			// We use CategoryProductRelations.SortOrder
 			// to control the default sorting order of the products/variants within a category.
			var result = session.CreateQuery(@"
				select p from Product p
				inner join fetch p.ProductDefinition
				inner join p.CategoryProductRelations r
				where r.Category = :category
				order by r.SortOrder")
				.SetParameter("category", Category)
				.SetCacheable(true)
				.SetCacheRegion(Constants.Cache.Regions.CatalogFoundation)
				.Future<Product>();

			// Future queries are executed in a batch.
			session.CreateQuery(@"
				select p from Product p
				left outer join fetch p.ProductDescriptions description
				inner join p.CategoryProductRelations r
				where r.Category = :category0")
				.SetParameter("category0", Category)
				.SetCacheable(true)
				.SetCacheRegion(Constants.Cache.Regions.CatalogFoundation)
				.Future<Product>();

			session.CreateQuery(@"
				select p from Product p
				left outer join fetch p.ProductDescriptions description
				inner join p.CategoryProductRelations r
				where r.Category = :category0")
				.SetParameter("category0", Category)
				.SetCacheable(true)
				.SetCacheRegion(Constants.Cache.Regions.CatalogFoundation)
				.Future<Product>();

			// Selects the descriptions themselves so that each description's properties, and each
			// property's definition field, load with it.
			session.CreateQuery(@"
				select d from Product p
				inner join p.ProductDescriptions d
				left outer join fetch d.ProductDescriptionProperties dp
				left outer join fetch dp.ProductDefinitionField df
				inner join p.CategoryProductRelations r
				where r.Category = :category1")
				.SetParameter("category1", Category)
				.SetCacheable(true)
				.SetCacheRegion(Constants.Cache.Regions.CatalogFoundation)
				.Future<ProductDescription>();

			// Inner fetches drop products with no price group prices from this query only. That
			// changes what is preloaded, not the ordered result.
			session.CreateQuery(@"
				select p from Product p
				inner join fetch p.PriceGroupPrices pgp
				inner join fetch pgp.PriceGroup pg
				inner join fetch pg.Currency c
				inner join p.CategoryProductRelations r
				where r.Category = :category2")
				.SetParameter("category2", Category)
				.SetCacheable(true)
				.SetCacheRegion(Constants.Cache.Regions.CatalogFoundation)
				.Future<Product>();

			// The left outer fetch keeps products without properties, giving them an empty
			// ProductProperties.
			session.CreateQuery(@"
				select p from Product p
				left outer join fetch p.ProductProperties pp
				left outer join fetch pp.ProductDefinitionField field
				inner join p.CategoryProductRelations r
				where r.Category = :category3")
				.SetParameter("category3", Category)
				.SetCacheable(true)
				.SetCacheRegion(Constants.Cache.Regions.CatalogFoundation)
				.Future<Product>();

			// Fills each product's Variants. Products with no variants fall out of this query
			// only.
			session.CreateQuery(@"
				select p from Product p
				inner join fetch p.Variants
				inner join p.CategoryProductRelations r
				where r.Category = :category4")
				.SetParameter("category4", Category)
				.SetCacheable(true)
				.SetCacheRegion(Constants.Cache.Regions.CatalogFoundation)
				.Future<Product>();
				
			// From here on each query selects variants v and fetches their own collections, so
			// variant prices, descriptions and properties are ready when Variants is walked.
			session.CreateQuery(@"
				select v from Product p
				inner join p.Variants v
				left outer join fetch v.PriceGroupPrices pgp
				left outer join fetch pgp.PriceGroup pg
				left outer join fetch pg.Currency c
				inner join p.CategoryProductRelations r
				where r.Category = :category5")
				.SetParameter("category5", Category)
				.SetCacheable(true)
				.SetCacheRegion(Constants.Cache.Regions.CatalogFoundation)
				.Future<Product>();
				
			session.CreateQuery(@"
				select v from Product p
				inner join p.Variants v
				left outer join fetch v.ProductDescriptions d
				inner join p.CategoryProductRelations r
				where r.Category = :category6")
				.SetParameter("category6", Category)
				.SetCacheable(true)
				.SetCacheRegion(Constants.Cache.Regions.CatalogFoundation)
				.Future<Product>();

			// Applies the description-level fetch to variant descriptions, as the earlier query
			// did for product descriptions.
			session.CreateQuery(@"
				select d from Product p
				inner join p.Variants v
				inner join v.ProductDescriptions d
				left outer join fetch d.ProductDescriptionProperties dp
				left outer join fetch dp.ProductDefinitionField df
				inner join p.CategoryProductRelations r
				where r.Category = :category7")
				.SetParameter("category7", Category)
				.SetCacheable(true)
				.SetCacheRegion(Constants.Cache.Regions.CatalogFoundation)
				.Future<ProductDescription>();

			session.CreateQuery(@"
				select v from Product p
				inner join p.Variants v
				left outer join fetch v.ProductProperties pp
				left outer join fetch pp.ProductDefinitionField field
				inner join p.CategoryProductRelations r
				where r.Category = :category8")
				.SetParameter("category8", Category)
				.SetCacheable(true)
				.SetCacheRegion(Constants.Cache.Regions.CatalogFoundation)
				.Future<Product>();

			// Fetches ParentProduct on each variant, so going back to the parent needs no extra
			// load.
			session.CreateQuery(@"
				select v from Product p
				inner join p.Variants v
				inner join fetch v.ParentProduct
				inner join p.CategoryProductRelations r
				where r.Category = :category9")
				.SetParameter("category9", Category)
				.SetCacheable(true)
				.SetCacheRegion(Constants.Cache.Regions.CatalogFoundation)
				.Future<Product>();
				
			// Only the first future is returned. The others stay pending in the session and run
			// with it.
			return result;
		}
	}
}
