/*
 * Declares lookups of roles for users and user groups, a list of all roles, granting roles to a
 * user and clearing them.
 */
using System.Collections.Generic;
using ZenvaLix.EntitiesV2;

namespace ZenvaLix.Security
{
    /// <summary>
    /// The roles, and who holds them.
    /// </summary>
    public interface IRoleService
    {
        /// <summary>
        /// The parameterless overload takes no user; the example calls it after setting a signed-in
        /// user.
        /// </summary>
        IList<Role> GetRolesForUser();

        IList<Role> GetRolesForUserGroup();

        IList<Role> GetRolesForUserGroup(User user);

        IList<Role> GetRolesForUser(User user);

        IList<Role> GetRolesForUserGroup(UserGroup userGroup);

        IList<Role> GetAllRoles();

        void AddUserToRoles(User user, IList<Role> roles);

        void ClearAllRolesForUser(User user);
    }
}
