/*
 * Loads the products an order's lines refer to with one query. Each distinct sku and variant sku
 * pair adds an OR-joined condition with indexed parameters.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;

namespace ZenvaLix.EntitiesV2.Queries.Orders
{
	public class ProductsOnOrderQuery : ICannedQuery<Product>
	{
		readonly PurchaseOrder _purchaseOrder;

		public ProductsOnOrderQuery(PurchaseOrder purchaseOrder)
		{
			_purchaseOrder = purchaseOrder;
		}

		public IEnumerable<Product> Execute(ISession session)
		{
			// Lines that share a sku and variant sku collapse to the first, giving one condition
			// per pair.
			var uniqueOrderLines = _purchaseOrder.OrderLines.GroupBy(x => new {x.Sku, x.VariantSku}).Select(x => x.First()).ToList();

			if (!uniqueOrderLines.Any()) {
				return new List<Product>();
			}

			string query = MutateForProducts(uniqueOrderLines, "SELECT product from Product product WHERE {0}");

			var productQuery = session.CreateQuery(query);
			for (int index = 0; index < uniqueOrderLines.Count; index++) {
				productQuery.SetParameter("sku" + index, uniqueOrderLines[index].Sku ?? string.Empty);
				// A null variant sku was written as is null, so no parameter exists at that index
				// and none may be bound. A null sku is bound as an empty string.
				if (uniqueOrderLines[index].VariantSku != null) {
					productQuery.SetParameter("variantSku" + index, uniqueOrderLines[index].VariantSku);
				}
			}

			return productQuery.Future<Product>().ToList();
		}

		/// <summary>
		/// Numbers the conditions in list order to match the binding loop. Lines A with no variant
		/// and A with red give (product.Sku = :sku0 AND product.VariantSku is null) OR (product.Sku
		/// = :sku1 AND product.VariantSku = :variantSku1).
		/// </summary>
		private string MutateForProducts(IList<OrderLine> uniqueOrderLines, string stringToMutate) {
			var mutatedString = new System.Text.StringBuilder();
			bool first = true;
			int index = 0;
			foreach (var uniqueOrderLine in uniqueOrderLines) {
				if (first) {
					first = false;
					mutatedString.Append(string.Format("(product.Sku = :sku{0} AND product.VariantSku {1})", index, GetVariantSkuIdentifier(uniqueOrderLine, index)));
				} else {
					mutatedString.Append(string.Format(" OR (product.Sku = :sku{0} AND product.VariantSku {1})", index, GetVariantSkuIdentifier(uniqueOrderLine, index)));
				}
				index++;
			}
			return string.Format(stringToMutate, mutatedString.ToString());
		}

		private string GetVariantSkuIdentifier(OrderLine uniqueOrderLine, int index) {
			if (uniqueOrderLine.VariantSku == null) {
				return "is null";
			}
			return string.Format("= :variantSku{0}", index);
		}
	}
}
