namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// Shares the role table, selected by the Marketing discriminator value.
    /// </summary>
    public class MarketingRoleMap : SubclassMap<MarketingRole>
    {
        public MarketingRoleMap()
        {
            Table("zenvaLix_Role");
            DiscriminatorValue((int)RoleTypes.Marketing);
        }
    }
}
