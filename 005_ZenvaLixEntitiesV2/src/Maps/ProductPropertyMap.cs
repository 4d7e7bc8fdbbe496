/*
 * Maps ProductProperty rows, cached read-write in the catalog region; each row needs both a
 * product and a definition field.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// A property value of a product.
    /// </summary>
    public class ProductPropertyMap : BaseClassMap<ProductProperty>
    {
        public ProductPropertyMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.CatalogFoundation);
            Id(x => x.ProductPropertyId);
            Map(x => x.Value).Length(4001);
            // Not.Nullable makes the foreign key column required, so a property can't be saved
            // without its product.
            References(x => x.Product).Not.Nullable();
            References(x => x.ProductDefinitionField).Not.Nullable();
        }
    }
}
