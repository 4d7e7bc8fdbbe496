/*
 * Maps a parent–child link between two product definitions with a sort order. Both ends and the
 * order are required, and it is cached in the catalog region.
 */
using System;
using System.Linq.Expressions;
using FluentNHibernate.MappingModel.ClassBased;
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
	public class ProductDefinitionRelationMap : BaseClassMap<ProductDefinitionRelation>
	{
		public ProductDefinitionRelationMap()
		{
			Cache.ReadWrite().Region(Constants.Cache.Regions.CatalogFoundation);

			Id(x => x.ProductDefinitionRelationId);
			References(x => x.ProductDefinition).Not.Nullable();
			// The parent end uses ParentProductDefinitionId, apart from ProductDefinition's
			// column.
			References(x => x.ParentProductDefinition).Column("ParentProductDefinitionId").Not.Nullable();
			Map(x => x.SortOrder).Not.Nullable();
		}
	}
}
