using System.Collections.Generic;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A group of users, known by the host's id, with the roles given to it.
    /// </summary>
    public class UserGroup : IEntity
    {
        public virtual int UserGroupId { get; set; }

        public virtual string ExternalId { get; set; }

        public virtual ISet<Role> Roles { get; set; } = new HashSet<Role>();

        public virtual int Id
        {
            get { return UserGroupId; }
        }

        public virtual void RemoveRole(Role role)
        {
            Roles.Remove(role);
            role.UserGroups.Remove(this);
        }
    }
}
