/*
 * Maps a user's widget layout, with its section, position, size and names, and the widget's
 * key/value properties.
 */
using System.Linq.Expressions;
using FluentNHibernate.MappingModel.ClassBased;
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
	public class UserWidgetSettingMap : BaseClassMap<UserWidgetSetting>
	{
		public UserWidgetSettingMap()
		{
			Id(x => x.UserWidgetSettingId);
			Map(x => x.Section);
			Map(x => x.PositionX);
			Map(x => x.PositionY);
			Map(x => x.Width);
			Map(x => x.Height);
			Map(x => x.WidgetName);
			Map(x => x.DisplayName);

			References(x => x.User);

			// Not inverse, so the setting side writes each property's link. AllDeleteOrphan
			// deletes properties removed from the set.
			HasMany(x => x.UserWidgetSettingProperties).AsSet().Cascade.AllDeleteOrphan();
		}
	}
}
