/*
 * Looks up the ids of products that match both a sku and a variant sku. Each result is a
 * ProductIdDto carrying only the id.
 */
using System.Collections.Generic;
using NHibernate;
using NHibernate.Transform;

namespace ZenvaLix.EntitiesV2.Queries.Catalog
{
	public class ProductIdBySkuAndVariantSkuQuery : ICannedQuery<ProductIdDto>
	{
		readonly string _sku;
		readonly string _variantSku;

		public ProductIdBySkuAndVariantSkuQuery(string sku, string variantSku)
		{
			_sku = sku;
			_variantSku = variantSku;
		}
		public IEnumerable<ProductIdDto> Execute(ISession session)
		{
			string queryString = @"SELECT 
                            product.ProductId AS ProductId
                            FROM Product product
                                WHERE product.Sku = :sku
                                   AND
                                      product.VariantSku = :variantSku";
   
            IQuery query = session.CreateQuery(queryString);
            // A null sku or variant sku is bound as an empty string. It then matches only products
            // whose column holds an empty string, not ones holding null.
            query.SetParameter("sku", _sku ?? string.Empty);
            query.SetParameter("variantSku", _variantSku ?? string.Empty);
            query.SetResultTransformer(new AliasToBeanResultTransformer(typeof (ProductIdDto)));

			return query.List<ProductIdDto>();
		}
	}
}
