/*
 * Maps AdminPage with read-write second-level caching in the backend region; each page owns a set
 * of admin tabs.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    public class AdminPageMap : BaseClassMap<AdminPage>
    {
        public AdminPageMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.Backend);

            Id(x => x.AdminPageId);

            Map(x => x.FullName);
            Map(x => x.ActiveTab);

            // Every operation on a page, delete included, cascades to its tabs, and the set itself
            // is cached.
            HasMany(x => x.AdminTabs)
                .AsSet()
                .Cascade.All()
                .Cache.ReadWrite();
        }
    }
}
