namespace ZenvaLix.Security
{
    using System.Collections.Generic;
    using System.Linq;
    using ZenvaLix.EntitiesV2;
    using ZenvaLix.EntitiesV2.Queries.Security;
    using ZenvaLix.Infrastructure;
    using ZenvaLix.Infrastructure.Globalization;

    /// <summary>
    /// Implements roles and permissions in Zenvalix. 
    /// </summary>
    public class RoleService : IRoleService
    {
        /// <summary>
        /// Cache of all roles plus maps from user and user group ExternalId to their roles, built
        /// together and rebuilt only by GetAllRolesInternal.
        /// </summary>
        private List<Role> _internalRoles;
        private Dictionary<string, List<Role>> _internalRolesByUser;
        private Dictionary<string, List<Role>> _internalRolesByUserGroup;

        #region Constructor

        private IRepository<Role> RoleRepository { get; set; }

        private IUserService UserService { get; set; }
        private IEnsureRolesAreUpToDateService EnsureRolesService { get; set; }

        public RoleService(IRepository<Role> roleRepository, IUserService userService, IEnsureRolesAreUpToDateService ensureRolesService)
        {
            RoleRepository = roleRepository;
            UserService = userService;
            EnsureRolesService = ensureRolesService;
        }
        #endregion

        /// <summary>
        /// Returns roles assigned to the current user.
        /// </summary>
        /// <returns>List of roles</returns>
        public IList<Role> GetRolesForUser()
        {
            User user = UserService.GetCurrentUser();
            return GetRolesForUser(user);
        }

        /// <summary>
        /// Returns the roles of all groups the current user belongs to.
        /// </summary>
        public IList<Role> GetRolesForUserGroup()
        {
            User user = UserService.GetCurrentUser();
            return GetRolesForUserGroup(user);
        }

        /// <summary>
        /// Returns roles assigned to the user groups of the user.
        /// </summary>
        /// <param name="user">User.</param>
        /// <returns>All roles assigned to the user's groups.</returns>
        public IList<Role> GetRolesForUserGroup(User user)
        {
            // Roles held by more than one of the user's groups appear once for each group;
            // duplicates are not removed.
            var roles = new List<Role>();
            foreach (var userGroup in user.UserGroups)
            {
                roles.AddRange(GetRolesForUserGroup(userGroup));
            }
            return roles;
        }

        /// <summary>
        /// Returns roles assigned to the user.
        /// </summary>
        /// <param name="user">User.</param>
        /// <returns>All roles assigned to user.</returns>
        public IList<Role> GetRolesForUser(User user)
        {
            Guard.Against.NullArgument(user);

            // Builds the cache on first use only, without syncing, so roles created later do not
            // show until GetAllRoles reports new roles.
            GetAllRolesInternal(false);
            // If user does not have any roles
            if (!_internalRolesByUser.ContainsKey(user.ExternalId))
            {
                // A fresh empty list is returned, so callers can change it without touching the
                // cache.
                return new List<Role>();
            }
            // This returns the cached list itself, so changes made by the caller change the cache
            // too.
            return _internalRolesByUser[user.ExternalId];
        }

        /// <summary>
        /// Returns roles assigned to the user group.
        /// </summary>
        /// <param name="userGroup">User group.</param>
        /// <returns>All roles assigned to user group.</returns>
        public IList<Role> GetRolesForUserGroup(UserGroup userGroup)
        {
            Guard.Against.NullArgument(userGroup);

            GetAllRolesInternal(false);
            // If user group does not have any roles
            if (!_internalRolesByUserGroup.ContainsKey(userGroup.ExternalId))
            {
                return new List<Role>();
            }
            return _internalRolesByUserGroup[userGroup.ExternalId];
        }

        /// <summary>
        /// Returns all roles.
        /// </summary>
        /// <returns>All roles</returns>
        public IList<Role> GetAllRoles()
        {
            // Syncs roles first and forces a cache reload only if the sync created or removed
            // roles.
            var newRolesAdded = EnsureRolesService.EnsureRolesAreUpToDate();
            return GetAllRolesInternal(newRolesAdded);
        }

        private List<Role> GetAllRolesInternal(bool newRolesAdded)
        {
            // A non-short-circuit OR; both sides are plain bools, so the result is the same as
            // with ||.
            if ((_internalRoles == null) | newRolesAdded)
            {
                _internalRoles = RoleRepository.Select(new AllRolesQuery()).ToList();

                _internalRolesByUser = new Dictionary<string, List<Role>>();
                _internalRolesByUserGroup = new Dictionary<string, List<Role>>();
                foreach (var role in _internalRoles)
                {
                    foreach (var user in role.Users)
                    {
                        if (!_internalRolesByUser.ContainsKey(user.ExternalId))
                        {
                            _internalRolesByUser[user.ExternalId] = new List<Role>();
                        }
                        _internalRolesByUser[user.ExternalId].Add(role);
                    }
                    foreach (var userGroup in role.UserGroups)
                    {
                        if (!_internalRolesByUserGroup.ContainsKey(userGroup.ExternalId))
                        {
                            _internalRolesByUserGroup[userGroup.ExternalId] = new List<Role>();
                        }
                        _internalRolesByUserGroup[userGroup.ExternalId].Add(role);
                    }
                }
            }
            return _internalRoles;
        }

        /// <summary>
        /// Assigns the user to the specified roles.
        /// </summary>
        /// <param name="user">User.</param>
        /// <param name="roles">Roles.</param>
        /// <return></return>
        public void AddUserToRoles(User user, IList<Role> roles)
        {
            foreach (Role role in roles)
            {
                user.AddRole(role);
            }

            // The user is saved once after all roles are added; an empty list still saves the
            // user.
            user.Save();
        }

        /// <summary>
        /// Removes all roles for user.
        /// </summary>
        /// <param name="user">User.</param>
        /// <return></return>
        public void ClearAllRolesForUser(User user)
        {
            // Always removes the first role until none are left, since the collection changes as
            // roles are removed.
            while(user.Roles.Count > 0)
            {
                Role role = user.Roles.First();
                // Nothing here saves the user or clears the role cache, so the caller must save,
                // and GetRolesForUser may return stale roles until the cache reloads.
                user.RemoveRole(role);
            }
        }
    }
}
