/*
 * Maps a relation between a definition and its parent definition with a sort order, cached in the
 * catalog region.
 */
using System.Linq.Expressions;
using FluentNHibernate.MappingModel.ClassBased;
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
	public class DefinitionRelationMap : BaseClassMap<DefinitionRelation>
	{
		public DefinitionRelationMap()
		{
			Cache.ReadWrite().Region(Constants.Cache.Regions.CatalogFoundation);
			Id(x => x.DefinitionRelationId);
			References(x => x.Definition);
			// The parent reference is stored in ParentDefinitionId, apart from Definition's own
			// column.
			References(x => x.ParentDefinition).Column("ParentDefinitionId");
			Map(x => x.SortOrder);
			
		}
	}
}
