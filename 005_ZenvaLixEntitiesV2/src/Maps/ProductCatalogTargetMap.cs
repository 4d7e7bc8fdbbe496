/*
 * Maps ProductCatalogTarget as a joined subclass table keyed by ProductCatalogTargetId, with a
 * required name.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    public class ProductCatalogTargetMap : SubclassMap<ProductCatalogTarget>
    {
        public ProductCatalogTargetMap()
        {
            Table("zenvaLix_ProductCatalogTarget");
            KeyColumn("ProductCatalogTargetId");

            // The property is read-only, because NHibernate sets this join-key column itself.
            Map(x => x.ProductCatalogTargetId)
                .ReadOnly();

            Map(x => x.Name)
                .Not.Nullable();
        }
    }
}
