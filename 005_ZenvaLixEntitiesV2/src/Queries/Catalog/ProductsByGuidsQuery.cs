using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;

namespace ZenvaLix.EntitiesV2.Queries.Catalog
{
	public class ProductsByGuidsQuery : ICannedQuery<Product>
	{
		private readonly IList<Guid> _productGuids;

		public ProductsByGuidsQuery(IList<Guid> productGuids) { _productGuids = productGuids; }

		/// <summary>
		/// A single query sent through Future and read back at once. A null or empty guid list
		/// returns an empty result, as NHibernate rejects an empty parameter list.
		/// </summary>
		public IEnumerable<Product> Execute(ISession session) {
			if (_productGuids == null || !_productGuids.Any()) {
				return new List<Product>();
			}
			return session.CreateQuery(@"
					select product from Product product 
					where product.Guid in (:guids)
				").SetParameterList("guids", _productGuids).Future<Product>().ToList();
		}
	}
}
