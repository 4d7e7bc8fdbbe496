/*
 * Maps a campaign with its dates, flags, priority, audit fields, items and linked product catalog
 * groups, cached read-write in the marketing region.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using FluentNHibernate.MappingModel.ClassBased;
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
	public class CampaignMap : BaseClassMap<Campaign>
	{
		public CampaignMap()
		{
			Cache.ReadWrite().Region(Constants.Cache.Regions.MarketingFoundation);

			// When one campaign's CampaignItems are touched, up to 2000 loaded campaigns get their
			// item collections in one query.
			var batchSize = 2000;

			Id(x => x.CampaignId);
			Map(x => x.Name).Nullable();
			Map(x => x.StartsOn).Not.Nullable();
			Map(x => x.EndsOn).Not.Nullable();
			Map(x => x.Enabled).Not.Nullable();
			Map(x => x.Priority).Nullable();
			Map(x => x.Deleted).Not.Nullable();
			Map(x => x.CreatedOn);
			Map(x => x.CreatedBy);
			Map(x => x.ModifiedOn);
			Map(x => x.ModifiedBy);
			HasMany(x => x.CampaignItems).Cascade.All().Inverse().BatchSize(batchSize);
			// The links to catalog groups are rows in the relation table, not columns on either
			// entity.
			HasManyToMany(x => x.ProductCatalogGroups).AsSet().Table("zenvaLix_ProductCatalogGroupCampaignRelation").Cache.ReadWrite();
		}
	}
}
