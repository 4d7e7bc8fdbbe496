/*
 * Maps ProductCatalogGroupTarget as a joined subclass of Target in its own table, keyed by
 * ProductCatalogGroupTargetId, with a required name.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;
    using FluentNHibernate.MappingModel;

    public class ProductCatalogGroupTargetMap : SubclassMap<ProductCatalogGroupTarget>
    {
        public ProductCatalogGroupTargetMap()
        {
            Table("zenvaLix_ProductCatalogGroupTarget");
            KeyColumn("ProductCatalogGroupTargetId");

            // The key is read-only on the entity because NHibernate writes this column itself when
            // it joins the subclass row.
            Map(x => x.ProductCatalogGroupTargetId)
                .ReadOnly();

            Map(x => x.Name)
                .Not.Nullable();
        }
    }
}
