/*
 * Maps an enum value with a required name and data type, cached in the catalog region.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// One value of an enum data type.
    /// </summary>
    public class DataTypeEnumMap : BaseClassMap<DataTypeEnum>
    {
        public DataTypeEnumMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.CatalogFoundation);
            Id(x => x.DataTypeEnumId);
            Map(x => x.Name).Not.Nullable();
            Map(x => x.Value);
            References(x => x.DataType).Not.Nullable();
            // The descriptions are owned inversely and are saved, deleted and orphan-deleted along
            // with the value.
            HasMany(x => x.DataTypeEnumDescriptions).AsSet().Inverse().Cascade.AllDeleteOrphan();
        }
    }
}
