namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// Shares the role table, selected by the DeleteProductCatalogGroup discriminator value.
    /// </summary>
    public class DeleteProductCatalogGroupRoleMap : SubclassMap<DeleteProductCatalogGroupRole>
    {
        public DeleteProductCatalogGroupRoleMap()
        {
            Table("zenvaLix_Role");
            DiscriminatorValue((int)RoleTypes.DeleteProductCatalogGroup);
        }
    }
}
