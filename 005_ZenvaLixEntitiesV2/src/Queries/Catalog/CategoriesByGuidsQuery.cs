using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;

namespace ZenvaLix.EntitiesV2.Queries.Catalog
{
	/// <summary>
	/// Loads categories by guid.
	/// </summary>
	public class CategoriesByGuidsQuery : ICannedQuery<Category>
	{
		private readonly IList<Guid> _categoryGuids;
		public CategoriesByGuidsQuery(IList<Guid> categoryGuids)
		{
			_categoryGuids = categoryGuids;
		}

		public IEnumerable<Category> Execute(ISession session)
		{
			// An empty guid list is not guarded here, and NHibernate may reject an empty IN list.
			return session.CreateQuery(@"
					select category from Category category 
					where category.Guid in (:guids)
				")
			.SetParameterList("guids", _categoryGuids)
				.Future<Category>().ToList();
		}
	}
}
