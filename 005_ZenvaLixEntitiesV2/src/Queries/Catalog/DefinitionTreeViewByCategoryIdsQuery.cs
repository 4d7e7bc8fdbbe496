using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Transform;

namespace ZenvaLix.EntitiesV2.Queries.Catalog
{
	/// <summary>
	/// Builds lightweight Definition objects with only Name and DefinitionId filled. They are not
	/// session-managed entities.
	/// </summary>
	public class DefinitionTreeViewByCategoryIdsQuery : ICannedQuery<Definition>
	{
		private readonly IList<int> _dafinitionIds;

		public DefinitionTreeViewByCategoryIdsQuery(IList<int> dafinitionIds)
		{
			_dafinitionIds = dafinitionIds;
		}

		public IEnumerable<Definition> Execute(ISession session)
		{
			// A null or empty id list returns nothing without touching the database.
			if (_dafinitionIds == null || _dafinitionIds.Count == 0)
			{
				return new List<Definition>();
			}

			return session.CreateQuery(@"
				SELECT
					definition.Name AS Name,
					definition.DefinitionId AS DefinitionId
				FROM Definition definition
				WHERE definition.DefinitionId in (:ids)
			").SetParameterList("ids", _dafinitionIds)
				.SetResultTransformer(new AliasToBeanResultTransformer(typeof(Definition)))
				.SetCacheRegion(Constants.Cache.Regions.TransactionFoundation).Future<Definition>().ToList();
		}
	}
}
