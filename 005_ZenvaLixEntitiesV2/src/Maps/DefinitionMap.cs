/*
 * Maps a definition with a required Guid and name, cached read-write in the catalog region. No
 * collections are mapped from it.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// A definition of entity fields.
    /// </summary>
    public class DefinitionMap : BaseClassMap<Definition>
    {
        public DefinitionMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.CatalogFoundation);
            Id(x => x.DefinitionId);
            Map(x => x.Guid).Not.Nullable();
            Map(x => x.Name).Not.Nullable();
        }
    }
}
