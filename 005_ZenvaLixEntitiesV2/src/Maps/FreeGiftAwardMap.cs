/*
 * Maps the free-gift award as a joined subclass storing a required Sku and an optional VariantSku,
 * joined on FreeGiftAwardId.
 */
using System;
using System.Linq.Expressions;
using FluentNHibernate.MappingModel.ClassBased;
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
	public class FreeGiftAwardMap : SubclassMap<FreeGiftAward>
	{
		public FreeGiftAwardMap()
		{
			Table("zenvaLix_FreeGiftAward");
			KeyColumn("FreeGiftAwardId");
			Map(x => x.FreeGiftAwardId).ReadOnly();
			Map(x => x.Sku).Not.Nullable();
			Map(x => x.VariantSku).Nullable();
		}
	}
}
