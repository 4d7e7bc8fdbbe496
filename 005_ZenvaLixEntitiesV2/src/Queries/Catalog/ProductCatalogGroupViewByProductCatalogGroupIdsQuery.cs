/*
 * Fetches the name and id of each product catalog group whose id is in the given list, projected
 * into ProductCatalogGroupView objects by alias-to-bean mapping.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Transform;
using ZenvaLix.EntitiesV2.Queries.Marketing;

namespace ZenvaLix.EntitiesV2.Queries.Catalog
{
	public class ProductCatalogGroupViewByProductCatalogGroupIdsQuery : ICannedQuery<ProductCatalogGroupView>
	{
		private readonly IList<int> _productCatalogGroupIds;

		public ProductCatalogGroupViewByProductCatalogGroupIdsQuery(IList<int> productCatalogGroupIds)
		{
			_productCatalogGroupIds = productCatalogGroupIds;
		}

		public IEnumerable<ProductCatalogGroupView> Execute(ISession session)
		{
			// Null and empty lists both return an empty result, since an empty list cannot fill
			// "in (:ids)".
			if (_productCatalogGroupIds == null)
			{
				return new List<ProductCatalogGroupView>();
			}

			if (!_productCatalogGroupIds.Any())
			{
				return new List<ProductCatalogGroupView>();
			}

			// create entity query
			var query = session.CreateQuery(@"
				SELECT
					productCatalogGroup.Name AS Name,
					productCatalogGroup.ProductCatalogGroupId AS ProductCatalogGroupId
				FROM ProductCatalogGroup productCatalogGroup
				WHERE productCatalogGroup.ProductCatalogGroupId in (:ids)")
				.SetParameterList("ids", _productCatalogGroupIds)
				.SetResultTransformer(new AliasToBeanResultTransformer(typeof(ProductCatalogGroupView)))
				.SetCacheRegion(Constants.Cache.Regions.CatalogFoundation);


			// List runs the query immediately, unlike the Future calls used by the product
			// queries.
			return query.List<ProductCatalogGroupView>();
		}
	}
}
