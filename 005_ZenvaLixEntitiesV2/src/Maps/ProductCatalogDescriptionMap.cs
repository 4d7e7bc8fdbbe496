/*
 * Maps per-culture display names of a product catalog, cached in the CatalogFoundation region
 * rather than TransactionFoundation.
 */
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
    public class ProductCatalogDescriptionMap : BaseClassMap<ProductCatalogDescription>
    {
        public ProductCatalogDescriptionMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.CatalogFoundation);

            Id(x => x.ProductCatalogDescriptionId);
            Map(x => x.CultureCode).Not.Nullable();
            Map(x => x.DisplayName).Not.Nullable();

            // A catalog is required, and it is saved or updated along with its description.
            References(x => x.ProductCatalog).Not.Nullable().Cascade.SaveUpdate();
        }
    }
}
