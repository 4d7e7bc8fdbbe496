/*
 * Lists every product's id alongside the id of its product definition, with no filter, as one
 * ProductIdToProductDefinitionIdMap per product.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Transform;

namespace ZenvaLix.EntitiesV2.Queries.Catalog
{
	public class ProductIdToProductDefinitionIdMap
	{
		public int ProductId { get; set; }
		public int ProductDefinitionId { get; set; }
	}
	public class ProductDefinitionIdQuery : ICannedQuery<ProductIdToProductDefinitionIdMap>
	{
		public IEnumerable<ProductIdToProductDefinitionIdMap> Execute(ISession session)
		{
            // The aliases ProductDefinitionId and ProductId must match the map class's property
            // names, because AliasToBeanResultTransformer sets properties by alias.
            var queryStringEntity = @"
				select
					p.ProductDefinition.ProductDefinitionId AS ProductDefinitionId,
					p.ProductId AS ProductId
				from Product p";

			// create entity query
			var query = session.CreateQuery(queryStringEntity )
				.SetResultTransformer(new AliasToBeanResultTransformer(typeof(ProductIdToProductDefinitionIdMap))).SetCacheRegion(Constants.Cache.Regions.CatalogFoundation);

			// execute
			return query.List<ProductIdToProductDefinitionIdMap>();
		}
	}
}
