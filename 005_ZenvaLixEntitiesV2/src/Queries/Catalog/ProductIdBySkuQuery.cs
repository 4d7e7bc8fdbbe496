/*
 * Looks up the ids of top-level products with a given sku, leaving out variants that have a parent
 * product. Also defines the one-property ProductIdDto that this lookup and the sku-and-variant
 * lookup return.
 */
using System.Collections.Generic;
using NHibernate;
using NHibernate.Transform;

namespace ZenvaLix.EntitiesV2.Queries.Catalog
{
	public class ProductIdBySkuQuery : ICannedQuery<ProductIdDto>
	{
		readonly string _sku;

		public ProductIdBySkuQuery(string sku)
		{
			_sku = sku;
		}

		public IEnumerable<ProductIdDto> Execute(ISession session)
		{
			string queryString = @"SELECT
                           product.ProductId AS ProductId
                            FROM Product product
                            WHERE product.Sku = :sku
                                AND
                                product.ParentProduct IS NULL
                          ";

            IQuery query = session.CreateQuery(queryString);
            // A null sku is bound as an empty string rather than matched against null.
            query.SetParameter("sku", _sku ?? string.Empty);
            query.SetResultTransformer(new AliasToBeanResultTransformer(typeof (ProductIdDto)));
         
            return query.List<ProductIdDto>();
		}
	}

	public class ProductIdDto
	{
		public int ProductId { get; set; }
	}
}
