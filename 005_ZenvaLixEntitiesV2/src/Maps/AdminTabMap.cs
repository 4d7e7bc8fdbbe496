/*
 * Maps AdminTab, cached in the backend region, with a required virtual path, display flags and a
 * required link back to its AdminPage.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    public class AdminTabMap : BaseClassMap<AdminTab>
    {
        public AdminTabMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.Backend);

            Id(x => x.AdminTabId);

            Map(x => x.VirtualPath).Not.Nullable();
            Map(x => x.SortOrder);
            Map(x => x.MultiLingual);
            Map(x => x.ResouceKey);
            Map(x => x.HasSaveButton);
            Map(x => x.HasDeleteButton);
            Map(x => x.Enabled);

            // This is the other end of the AdminTabs set in AdminPageMap, and saving a tab
            // cascades save/update to its page.
            References(x => x.AdminPage).Cascade.SaveUpdate().Not.Nullable();
        }
    }
}
