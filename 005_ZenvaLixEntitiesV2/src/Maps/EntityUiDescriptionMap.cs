/*
 * Maps an editor description with a required editor reference, cached read-write in the Backend
 * region.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// A description of an entity editor.
    /// </summary>
    public class EntityUiDescriptionMap : BaseClassMap<EntityUiDescription>
    {
        public EntityUiDescriptionMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.Backend);
            Id(x => x.EntityUiDescriptionId);
            References(x => x.EntityUi).Not.Nullable();
        }
    }
}
