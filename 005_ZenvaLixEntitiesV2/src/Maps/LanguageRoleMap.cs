namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// Shares the role table, selected by the Language discriminator value; keeps the culture.
    /// </summary>
    public class LanguageRoleMap : SubclassMap<LanguageRole>
    {
        public LanguageRoleMap()
        {
            Table("zenvaLix_Role");
            DiscriminatorValue((int)RoleTypes.Language);
            Map(x => x.CultureCode);
        }
    }
}
