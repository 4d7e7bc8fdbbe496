/*
 * Maps PriceGroupRole as a Role subclass in zenvaLix_Role, chosen by its RoleType value and tied
 * to a required PriceGroup.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    public class PriceGroupRoleMap : SubclassMap<PriceGroupRole>
    {
        public PriceGroupRoleMap()
        {
            Table("zenvaLix_Role");
            DiscriminatorValue((int) RoleTypes.PriceGroup);

            References(x => x.PriceGroup)
                .Not.Nullable();
        }
    }
}
