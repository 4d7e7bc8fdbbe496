/*
 * Maps a per-culture category description with a five-character culture code, a required display
 * name, a long description and a required Category.
 */
using System;
using System.Linq.Expressions;
using FluentNHibernate.MappingModel.ClassBased;
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
	public class CategoryDescriptionMap : BaseClassMap<CategoryDescription>
	{
		public CategoryDescriptionMap()
		{
			Cache.ReadWrite().Region(Constants.Cache.Regions.CatalogFoundation);
			Id(x => x.CategoryDescriptionId);
			Map(x => x.CultureCode).Not.Nullable().Length(5);
			Map(x => x.DisplayName).Not.Nullable();
			Map(x => x.Description).Length(4001);
			// SaveUpdate cascades a save of the description to its Category, so an unsaved
			// category is stored along with it.
			References(x => x.Category).Cascade.SaveUpdate().Not.Nullable();
		}
	}
}
