/*
 * Fetches only the name and id of each listed definition, building partly filled Definition
 * objects rather than full entities.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Transform;

namespace ZenvaLix.EntitiesV2.Queries.Catalog
{
	public class DefinitionTreeViewByCategoryIdsQuery : ICannedQuery<Definition>
	{
		private readonly IList<int> _definitionIds;

		public DefinitionTreeViewByCategoryIdsQuery(IList<int> definitionIds)
		{
			_definitionIds = definitionIds;
		}

		public IEnumerable<Definition> Execute(ISession session)
		{
			// A null or empty id list returns an empty list without querying.
			if (_definitionIds == null || _definitionIds.Count == 0)
			{
				return new List<Definition>();
			}

			// The aliases must match Definition property names; all other properties stay at their
			// defaults.
			return session.CreateQuery(@"
				SELECT
					definition.Name AS Name,
					definition.DefinitionId AS DefinitionId
				FROM Definition definition
				WHERE definition.DefinitionId in (:ids)
			").SetParameterList("ids", _definitionIds)
				.SetResultTransformer(new AliasToBeanResultTransformer(typeof(Definition)))
				.SetCacheRegion(Constants.Cache.Regions.TransactionFoundation).Future<Definition>().ToList();
		}
	}
}
