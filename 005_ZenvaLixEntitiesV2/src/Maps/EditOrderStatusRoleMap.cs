namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// Shares the role table, selected by the EditOrderStatus discriminator value.
    /// </summary>
    public class EditOrderStatusRoleMap : SubclassMap<EditOrderStatusRole>
    {
        public EditOrderStatusRoleMap()
        {
            Table("zenvaLix_Role");
            DiscriminatorValue((int)RoleTypes.EditOrderStatus);
        }
    }
}
