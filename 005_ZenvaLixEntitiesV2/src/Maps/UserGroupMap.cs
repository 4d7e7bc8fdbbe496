/*
 * Maps a user group by ExternalId and its roles through a permission table, cached read-write in
 * the security region.
 */
using System;
using System.Linq.Expressions;
using FluentNHibernate.MappingModel.ClassBased;
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
	public class UserGroupMap : BaseClassMap<UserGroup>
	{
		public UserGroupMap()
		{
			Cache.Region(Constants.Cache.Regions.SecurityFoundation);
			Cache.ReadWrite();
			Id(x => x.UserGroupId);
			Map(x => x.ExternalId).Not.Nullable().Generated.Never();
			// Touching one group's Roles loads the role sets of up to 200 loaded groups in one
			// query.
			HasManyToMany(x => x.Roles).Table(@"zenvaLix_UserGroupPermission").BatchSize(200).AsSet().Cache.ReadWrite();
		}
	}
}
