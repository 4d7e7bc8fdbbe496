/*
 * Maps the amount-off-order-lines award as a joined subclass whose own table holds AmountOff,
 * linked to the parent award row through AmountOffOrderLinesAwardId.
 */
using System;
using System.Linq.Expressions;
using FluentNHibernate.MappingModel.ClassBased;
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
	public class AmountOffOrderLinesAwardMap : SubclassMap<AmountOffOrderLinesAward>
	{
		public AmountOffOrderLinesAwardMap()
		{				
			Table("zenvaLix_AmountOffOrderLinesAward");
			KeyColumn("AmountOffOrderLinesAwardId");
			// ReadOnly keeps the key from being written as a property.
			Map(x => x.AmountOffOrderLinesAwardId).ReadOnly();
			Map(x => x.AmountOff).Not.Nullable();
		}
	}
}
