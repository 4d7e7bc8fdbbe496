/*
 * Maps the Award entity with its identifier, a required Name and a many-to-one CampaignItem,
 * cached read-write in the marketing cache region.
 */
using System;
using System.Linq.Expressions;
using FluentNHibernate.MappingModel.ClassBased;
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
	public class AwardMap : BaseClassMap<Award>
	{
		public AwardMap()
		{
			Cache.ReadWrite().Region(Constants.Cache.Regions.MarketingFoundation);

			Id(x => x.AwardId);
			Map(x => x.Name).Not.Nullable();
			References(x => x.CampaignItem);
		}
	}
}
