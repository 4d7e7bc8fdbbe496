/*
 * Maps ProductCatalogRole as a discriminated Role subclass in zenvaLix_Role with a required
 * ProductCatalog.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    public class ProductCatalogRoleMap : SubclassMap<ProductCatalogRole>
    {
        public ProductCatalogRoleMap()
        {
            Table("zenvaLix_Role");
            DiscriminatorValue((int)RoleTypes.ProductCatalog);

            // Not.LazyLoad loads the catalog together with the role rather than handing back a
            // proxy.
            References(x => x.ProductCatalog)
                .Not.Nullable()
                .Not.LazyLoad();
        }
    }
}
