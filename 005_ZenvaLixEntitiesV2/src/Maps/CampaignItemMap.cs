/*
 * Maps a campaign item: its Campaign and Definition references, flags, priority, audit fields and
 * property collection. It is cached read-write in the marketing region.
 */
using System;
using System.Linq.Expressions;
using FluentNHibernate.MappingModel.ClassBased;
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
	public class CampaignItemMap : BaseClassMap<CampaignItem>
	{
		public CampaignItemMap()
		{
			Cache.ReadWrite().Region(Constants.Cache.Regions.MarketingFoundation);

			Id(x => x.CampaignItemId);
			References(x => x.Campaign);
			Map(x => x.Name).Nullable();
			Map(x => x.Enabled).Not.Nullable();
			Map(x => x.Deleted).Not.Nullable();
			Map(x => x.Priority).Nullable();
			Map(x => x.AllowNextCampaignItems).Nullable();
			Map(x => x.CreatedOn);
			Map(x => x.AnyTargetAppliesAwards).Not.Nullable();
			Map(x => x.AnyTargetAdvertises).Not.Nullable();
			Map(x => x.ModifiedOn);
			Map(x => x.CreatedBy).Nullable();
			Map(x => x.ModifiedBy).Nullable();
			// Inverse leaves the foreign key to each property's own CampaignItem reference.
			// AllDeleteOrphan saves and deletes properties with the item, and deletes any property
			// removed from the set.
			HasMany(x => x.CampaignItemProperties).AsSet().Inverse().Cascade.AllDeleteOrphan().Cache.ReadWrite();
			References(x => x.Definition);
		}
	}
}
