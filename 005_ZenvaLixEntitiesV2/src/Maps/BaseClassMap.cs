/*
 * A shared base for the entity maps that only accepts IEntity types and otherwise behaves as
 * FluentNHibernate's ClassMap.
 */
using FluentNHibernate.Automapping;
using FluentNHibernate.Automapping.Alterations;
using FluentNHibernate.Conventions;
using FluentNHibernate.Mapping;
using FluentNHibernate.Utils;

namespace ZenvaLix.EntitiesV2.Maps
{
    public abstract class BaseClassMap<TEntity> : ClassMap<TEntity>
        where TEntity : IEntity
    {
    }
}
