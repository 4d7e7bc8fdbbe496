namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// A data type; its own property values are the entity properties whose EntityId is its Guid.
    /// </summary>
    public class DataTypeMap : BaseClassMap<DataType>
    {
        public DataTypeMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.CatalogFoundation);
            Id(x => x.DataTypeId);
            Map(x => x.Guid).Not.Nullable().Unique();
            Map(x => x.Name).Not.Nullable();
            Map(x => x.DefinitionName);
            References(x => x.Definition);
            HasMany(x => x.DataTypeEnums).AsSet().Inverse().Cascade.AllDeleteOrphan();
            HasMany(x => x.EntityProperties).AsSet().Inverse().KeyColumn("EntityId").PropertyRef("Guid");
        }
    }
}
