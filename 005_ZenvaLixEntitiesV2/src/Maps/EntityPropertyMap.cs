/*
 * Maps a versioned, per-culture property value, keyed by a Guid and an EntityId and tied to a
 * required definition field.
 */
using System;
using System.Linq.Expressions;
using FluentNHibernate.MappingModel.ClassBased;
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
	public class EntityPropertyMap : BaseClassMap<EntityProperty>
	{
		public EntityPropertyMap()
		{
			Id(x => x.EntityPropertyId);
			Map(x => x.Guid).Not.Nullable();
			Map(x => x.Value).Length(4001).Not.Nullable();
			Map(x => x.Version).Not.Nullable();
			Map(x => x.CultureCode);
			// Generated.Never means EntityId comes from the entity and is never re-read from the
			// database after a write.
			Map(x => x.EntityId).Not.Nullable().Generated.Never();
			References(x => x.DefinitionField).Not.Nullable();
		}
	}
}
