/*
 * Fetches only the name and id of each campaign item whose id is in the given list. Each row
 * becomes a partly filled CampaignItem rather than a full entity.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Transform;

namespace ZenvaLix.EntitiesV2.Queries.Catalog
{
	public class CampaignItemTreeViewByCategoryIdsQuery : ICannedQuery<CampaignItem>
	{
		private readonly IList<int> _campaignItemIds;

		public CampaignItemTreeViewByCategoryIdsQuery(IList<int> campaignItemIds)
		{
			_campaignItemIds = campaignItemIds;
		}

		public IEnumerable<CampaignItem> Execute(ISession session)
		{
			// A null or empty id list returns an empty list without touching the database.
			if (_campaignItemIds == null || _campaignItemIds.Count == 0)
			{
				return new List<CampaignItem>();
			}

			return session.CreateQuery(@"
				SELECT
					campaignItem.Name AS Name,
					campaignItem.CampaignItemId AS CampaignItemId
				FROM CampaignItem campaignItem
				WHERE campaignItem.CampaignItemId in (:ids)
			").SetParameterList("ids", _campaignItemIds)
				.SetResultTransformer(new AliasToBeanResultTransformer(typeof (CampaignItem)))
				.SetCacheRegion(Constants.Cache.Regions.MarketingFoundation).Future<CampaignItem>().ToList();
		}
	}
}
