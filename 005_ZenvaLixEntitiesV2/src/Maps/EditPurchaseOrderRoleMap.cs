namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// Shares the role table, selected by the EditPurchaseOrder discriminator value.
    /// </summary>
    public class EditPurchaseOrderRoleMap : SubclassMap<EditPurchaseOrderRole>
    {
        public EditPurchaseOrderRoleMap()
        {
            Table("zenvaLix_Role");
            DiscriminatorValue((int)RoleTypes.EditPurchaseOrder);
        }
    }
}
