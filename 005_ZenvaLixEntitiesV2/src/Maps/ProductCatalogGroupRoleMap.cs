/*
 * Maps ProductCatalogGroupRole as a discriminated Role subclass in zenvaLix_Role whose rows must
 * reference a ProductCatalogGroup.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    public class ProductCatalogGroupRoleMap : SubclassMap<ProductCatalogGroupRole>
    {
        public ProductCatalogGroupRoleMap()
        {
            Table("zenvaLix_Role");
            DiscriminatorValue((int) RoleTypes.ProductCatalogGroup);

            References(x => x.ProductCatalogGroup)
                .Not.Nullable();
        }
    }
}
