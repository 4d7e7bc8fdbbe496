/*
 * Maps the amount-off-order-total award as a joined subclass whose table stores a required
 * AmountOff, joined to the parent row on AmountOffOrderTotalAwardId.
 */
using System;
using System.Linq.Expressions;
using FluentNHibernate.MappingModel.ClassBased;
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
	public class AmountOffOrderTotalAwardMap : SubclassMap<AmountOffOrderTotalAward>
	{
		public AmountOffOrderTotalAwardMap()
		{
			Table("zenvaLix_AmountOffOrderTotalAward");
			KeyColumn("AmountOffOrderTotalAwardId");
			// The join key is read only; KeyColumn supplies it.
			Map(x => x.AmountOffOrderTotalAwardId).ReadOnly();
			Map(x => x.AmountOff).Not.Nullable();
		}
	}
}
