/*
 * Maps the per-culture texts of an enum value, cached in the catalog region. The culture code and
 * the owning value are required, and Description gets a column length of 4001.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// An enum value's texts in one culture.
    /// </summary>
    public class DataTypeEnumDescriptionMap : BaseClassMap<DataTypeEnumDescription>
    {
        public DataTypeEnumDescriptionMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.CatalogFoundation);
            Id(x => x.DataTypeEnumDescriptionId);
            Map(x => x.CultureCode).Not.Nullable();
            Map(x => x.DisplayName);
            Map(x => x.Description).Length(4001);
            References(x => x.DataTypeEnum).Not.Nullable();
        }
    }
}
