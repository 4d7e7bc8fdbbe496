/*
 * Maps SettingsRole as a Role subclass in zenvaLix_Role, chosen only by its RoleType discriminator
 * value.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;
    
    public class SettingsRoleMap : SubclassMap<SettingsRole>
    {
        public SettingsRoleMap()
        {
            Table("zenvaLix_Role");
            DiscriminatorValue((int)RoleTypes.Settings);
        }
    }
}
