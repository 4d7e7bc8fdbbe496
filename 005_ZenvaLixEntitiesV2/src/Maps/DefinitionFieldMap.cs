/*
 * Maps a definition field with a required name, cached read-write in the catalog region.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// A field of a definition.
    /// </summary>
    public class DefinitionFieldMap : BaseClassMap<DefinitionField>
    {
        public DefinitionFieldMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.CatalogFoundation);
            Id(x => x.DefinitionFieldId);
            Map(x => x.Name).Not.Nullable();
            Map(x => x.Multilingual);
            // Unlike most references here, the definition is left nullable.
            References(x => x.Definition);
        }
    }
}
