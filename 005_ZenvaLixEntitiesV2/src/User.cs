using System.Collections.Generic;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A back office user, known by the host's id, with the roles given to them.
    /// </summary>
    public class User : IEntity
    {
        public virtual int UserId { get; set; }

        public virtual string ExternalId { get; set; }

        public virtual ISet<Role> Roles { get; set; } = new HashSet<Role>();

        /// <summary>The groups the host puts the user in; the host keeps them, not this table.</summary>
        public virtual ISet<UserGroup> UserGroups { get; set; } = new HashSet<UserGroup>();

        public virtual int Id
        {
            get { return UserId; }
        }

        public virtual void AddRole(Role role)
        {
            Roles.Add(role);
            role.Users.Add(this);
        }

        public virtual void RemoveRole(Role role)
        {
            Roles.Remove(role);
            role.Users.Remove(this);
        }

        public virtual void Save()
        {
            new Repository<User>().Save(this);
        }
    }
}
