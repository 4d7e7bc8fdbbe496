/*
 * Maps the Role hierarchy as one table in which the integer RoleType column selects the subclass.
 * Roles form a tree through ParentRoleId and link to users and user groups through join tables,
 * and the whole hierarchy is cached in the security region.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
	using FluentNHibernate.Mapping;

	public class RoleMap : BaseClassMap<Role>
	{
		public RoleMap()
		{
			Cache.ReadWrite();
			Cache.Region(Constants.Cache.Regions.SecurityFoundation);
            
			// Plain Role rows carry 0, and each subclass map sets its own value; for example,
			// PriceGroupRoleMap uses (int)RoleTypes.PriceGroup.
			DiscriminateSubClassesOnColumn<int>("RoleType", 0);

			Id(x => x.RoleId);

			Map(x => x.Name).Nullable();
			References(x => x.ParentRole).Nullable().Column("ParentRoleId");		

			//Gets all users tagget with this role
			HasManyToMany(x => x.Users)
				.AsSet()
				.Table("zenvaLix_Permission")
				.BatchSize(500)
				.Inverse()
				.Cache.ReadWrite();

            // Both many-to-many sets are inverse, so changes made only on the role side are not
            // written. UserMap.Roles writes the zenvaLix_Permission rows.
            HasManyToMany(x => x.UserGroups)
                .AsSet()
                .Table("zenvaLix_UserGroupPermission")
                .BatchSize(500)
                .Inverse()
                .Cache.ReadWrite();

			// Child roles are the rows whose ParentRoleId points here, and their ParentRole
			// reference writes that column. Removing a child from the set, or deleting the parent,
			// deletes the child.
			HasMany(x => x.Roles)
                .AsSet()
                .Inverse()
                .KeyColumn("ParentRoleId")
                .Cascade.AllDeleteOrphan()
                .BatchSize(200)
                .Cache.ReadWrite();
		}
	}
}
