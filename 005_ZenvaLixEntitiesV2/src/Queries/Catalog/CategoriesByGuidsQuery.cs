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
			// NHibernate rejects an empty parameter list, so a null or empty guid list returns nothing.
			if (_categoryGuids == null || !_categoryGuids.Any())
			{
				return new List<Category>();
			}

			return session.CreateQuery(@"
					select category from Category category 
					where category.Guid in (:guids)
				")
			.SetParameterList("guids", _categoryGuids)
				.Future<Category>().ToList();
		}
	}
}
