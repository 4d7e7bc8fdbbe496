/*
 * Maps User, cached in the security region, with a required external id and a set of roles.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
	using FluentNHibernate.Mapping;

	public class UserMap : BaseClassMap<User>
	{
		public UserMap()
		{
			Cache.Region(Constants.Cache.Regions.SecurityFoundation);
			Cache.ReadWrite();

			Id(x => x.UserId);

            // Generated.Never marks a value the database never produces, so NHibernate does not
            // re-read it after a write.
            Map(x => x.ExternalId)
                .Not.Nullable()
                .Generated.Never();
            
            // This set is not inverse, so it writes the zenvaLix_Permission rows that
            // RoleMap.Users only reads.
            HasManyToMany(x => x.Roles)
                .AsSet()
                .Table("zenvaLix_Permission")
                .BatchSize(200)
                .Cache.ReadWrite();
		}
	}
}
