/*
 * Maps the amount-off-unit award as a joined subclass whose table holds a required AmountOff,
 * keyed by AmountOffUnitAwardId.
 */
using System;
using System.Linq.Expressions;
using FluentNHibernate.MappingModel.ClassBased;
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
	public class AmountOffUnitAwardMap : SubclassMap<AmountOffUnitAward>
	{
		public AmountOffUnitAwardMap()
		{
			Table("zenvaLix_AmountOffUnitAward");
			KeyColumn("AmountOffUnitAwardId");
			// Read only, so NHibernate does not write it.
			Map(x => x.AmountOffUnitAwardId).ReadOnly();
			Map(x => x.AmountOff).Not.Nullable();
		}
	}
}
