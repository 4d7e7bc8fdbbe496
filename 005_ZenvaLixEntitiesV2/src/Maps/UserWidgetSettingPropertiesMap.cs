/*
 * Maps one key/value property of a user widget setting.
 */
using System.Linq.Expressions;
using FluentNHibernate.MappingModel.ClassBased;
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
	internal class UserWidgetSettingPropertiesMap : BaseClassMap<UserWidgetSettingProperty>
	{
		public UserWidgetSettingPropertiesMap()
		{
			Id(x => x.UserWidgetSettingPropertyId);
			// KEY is reserved in SQL Server, so the column name is bracketed.
			Map(x => x.Key).Column("[key]");
			Map(x => x.Value);
		}
	}
}
