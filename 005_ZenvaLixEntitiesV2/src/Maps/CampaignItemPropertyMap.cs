/*
 * Maps one property value of a campaign item, tied to its item and definition field, with an
 * optional culture.
 */
using System;
using System.Linq.Expressions;
using FluentNHibernate.MappingModel.ClassBased;
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
	public class CampaignItemPropertyMap : BaseClassMap<CampaignItemProperty>
	{
		public CampaignItemPropertyMap()
		{
			Cache.ReadWrite().Region(Constants.Cache.Regions.MarketingFoundation);

			Id(a => a.CampaignItemPropertyId);
			// A length above 4000 lets NHibernate treat Value as large text.
			Map(a => a.Value).Length(4001);
			Map(x => x.CultureCode).Nullable();
			References(x => x.CampaignItem);
			References(x => x.DefinitionField);
		}
	}
}
