/*
 * Maps the Target base entity, cached in the marketing region, with display and apply flags and a
 * campaign item link. The target subclass maps join their own tables to it.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;
    
    public class TargetMap : BaseClassMap<Target>
    {
        public TargetMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.MarketingFoundation);

            Id(x => x.TargetId);

            Map(x => x.EnabledForDisplay);
            Map(x => x.EnabledForApply);

            References(x => x.CampaignItem);
        }
    }
}
