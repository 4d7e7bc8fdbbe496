/*
 * Maps a price-group target as a joined subclass keyed by PriceGroupTargetId that stores the price
 * group's name.
 */
using System.Linq.Expressions;
using FluentNHibernate.MappingModel.ClassBased;
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
	public class PriceGroupTargetMap : SubclassMap<PriceGroupTarget>
	{
		public PriceGroupTargetMap()
		{
			Table("zenvaLix_PriceGroupTarget");
			KeyColumn("PriceGroupTargetId");
			Map(x => x.PriceGroupTargetId).ReadOnly();
			Map(x => x.PriceGroupName);
		}
	}
}
