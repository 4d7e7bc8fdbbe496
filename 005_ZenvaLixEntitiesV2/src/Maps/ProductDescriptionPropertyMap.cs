/*
 * Maps a multilingual property value, cached in the catalog region, with a Value column of length
 * 4001.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// A multilingual property value of a product description.
    /// </summary>
    public class ProductDescriptionPropertyMap : BaseClassMap<ProductDescriptionProperty>
    {
        public ProductDescriptionPropertyMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.CatalogFoundation);
            Id(x => x.ProductDescriptionPropertyId);
            Map(x => x.Value).Length(4001);
            // Each value needs both its description and its product definition field. Neither
            // reference may be null.
            References(x => x.ProductDescription).Not.Nullable();
            References(x => x.ProductDefinitionField).Not.Nullable();
        }
    }
}
