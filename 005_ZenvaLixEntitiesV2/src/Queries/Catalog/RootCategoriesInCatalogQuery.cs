/*
 * Returns a catalog's root categories that are not deleted, ordered by SortOrder. Three future
 * queries use the same filter and run together when the result is enumerated. The first fetches
 * parent and definition, and the other two fill descriptions and properties on the same
 * session-held categories.
 */
using System.Collections.Generic;
using NHibernate;
using ZenvaLix.EntitiesV2;

namespace ZenvaLix.EntitiesV2.Queries.Catalog
{
	public class RootCategoriesInCatalogQuery : ICannedQuery<Category>
	{
		public ProductCatalog Catalog { get; set; }
		
		public RootCategoriesInCatalogQuery(ProductCatalog catalog)
		{
			Catalog = catalog;
		}
		
		/// <summary>
		/// A category counts as root when ParentCategory is null, so the fetch of ParentCategory
		/// loads nothing for these rows.
		/// </summary>
		public IEnumerable<Category> Execute(ISession session)
		{
			// Only return root categories
			var result = session.CreateQuery(@"
						select c from Category c
						left join fetch c.ParentCategory
						left join fetch c.Definition
						where c.ParentCategory = null
						and c.ProductCatalog = :catalog
						and not c.Deleted
						order by c.SortOrder")
				.SetParameter("catalog", Catalog)
				.SetCacheable(true)
				.SetCacheRegion(Constants.Cache.Regions.CatalogFoundation)
				.Future<Category>();
				
			session.CreateQuery(@"
					select c from Category c
					left join fetch c.CategoryDescriptions
					where c.ParentCategory = null
					and c.ProductCatalog = :catalog1
					and not c.Deleted
					order by c.SortOrder")
				.SetParameter("catalog1", Catalog)
				.SetCacheable(true)
				.SetCacheRegion(Constants.Cache.Regions.CatalogFoundation)
				.Future<Category>();
			
			session.CreateQuery(@"
					select c from Category c
					left join fetch c.CategoryProperties
					where c.ParentCategory = null
					and c.ProductCatalog = :catalog2
					and not c.Deleted
					order by c.SortOrder")
				.SetParameter("catalog2", Catalog)
				.SetCacheable(true)
				.SetCacheRegion(Constants.Cache.Regions.CatalogFoundation)
				.Future<Category>();
			
			// Only the first future is returned; enumerating it runs all three.
			return result;
		}
	}
}
