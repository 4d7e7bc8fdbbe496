/*
 * Maps a product's texts in one culture, cached in the catalog region.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// A product's texts in one culture, with its multilingual property values.
    /// </summary>
    public class ProductDescriptionMap : BaseClassMap<ProductDescription>
    {
        public ProductDescriptionMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.CatalogFoundation);
            Id(x => x.ProductDescriptionId);
            Map(x => x.CultureCode).Not.Nullable();
            Map(x => x.DisplayName);
            // Both description columns get a length of 4001. The culture code and the product are
            // required.
            Map(x => x.ShortDescription).Length(4001);
            Map(x => x.LongDescription).Length(4001);
            References(x => x.Product).Not.Nullable();
            // Property values cascade from the description and are deleted when dropped from the
            // set. ProductDescriptionPropertyMap maps the required back reference.
            HasMany(x => x.ProductDescriptionProperties).AsSet().Inverse().Cascade.AllDeleteOrphan();
        }
    }
}
