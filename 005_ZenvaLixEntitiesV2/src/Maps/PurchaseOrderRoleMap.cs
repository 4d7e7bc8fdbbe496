/*
 * Maps PurchaseOrderRole as a Role subclass in zenvaLix_Role, picked out by its RoleType value and
 * adding no columns.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    public class PurchaseOrderRoleMap : SubclassMap<PurchaseOrderRole>
    {
        public PurchaseOrderRoleMap()
        {
            Table("zenvaLix_Role");
            DiscriminatorValue((int) RoleTypes.PurchaseOrder);
        }
    }
}
