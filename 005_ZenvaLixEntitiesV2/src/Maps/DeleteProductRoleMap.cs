/*
 * Maps DeleteProductRole as a Role subclass in zenvaLix_Role, picked out by its RoleType
 * discriminator value, with no columns of its own.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    public class DeleteProductRoleMap : SubclassMap<DeleteProductRole>
    {
        public DeleteProductRoleMap()
        {
            Table("zenvaLix_Role");
            DiscriminatorValue((int) RoleTypes.DeleteProduct);
        }
    }
}
