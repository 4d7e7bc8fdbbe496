namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// Shares the role table, selected by the DeleteProductCatalog discriminator value.
    /// </summary>
    public class DeleteProductCatalogRoleMap : SubclassMap<DeleteProductCatalogRole>
    {
        public DeleteProductCatalogRoleMap()
        {
            Table("zenvaLix_Role");
            DiscriminatorValue((int)RoleTypes.DeleteProductCatalog);
        }
    }
}
