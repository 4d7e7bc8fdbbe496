using System.Collections.Generic;
using NHibernate;

namespace ZenvaLix.EntitiesV2.Queries.Security
{
    /// <summary>
    /// Every role, with its users and user groups.
    /// </summary>
    public class AllRolesQuery : ICannedQuery<Role>
    {
        public IEnumerable<Role> Execute(ISession session)
        {
            return session.CreateQuery(@"
                select distinct role from Role role
                left join fetch role.Users
                left join fetch role.UserGroups")
                .List<Role>();
        }
    }
}
