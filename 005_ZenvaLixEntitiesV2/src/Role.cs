/*
 * Holds a role in a tree: each role has an optional parent and a set of child roles, and is held
 * by users and user groups. AddRole and RemoveRole keep the parent link and the child set in step,
 * and Save and Delete hand the role to a new Repository on each call.
 */
using System.Collections.Generic;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A permission, held by users and user groups, in a tree of roles.
    /// </summary>
    public class Role : IEntity
    {
        protected Role()
        {
        }

        protected Role(string name)
        {
            Name = name;
        }

        public virtual int RoleId { get; set; }

        public virtual string Name { get; set; }

        public virtual Role ParentRole { get; set; }

        public virtual ISet<User> Users { get; set; } = new HashSet<User>();

        public virtual ISet<UserGroup> UserGroups { get; set; } = new HashSet<UserGroup>();

        public virtual ISet<Role> Roles { get; set; } = new HashSet<Role>();

        /// <summary>The culture of a language role; empty for the others.</summary>
        public virtual string CultureCode { get; set; }

        public virtual int Id
        {
            get { return RoleId; }
        }

        public virtual void AddRole(Role role)
        {
            // The parent is set first; the role is not removed from any earlier parent's Roles.
            role.ParentRole = this;
            Roles.Add(role);
        }

        public virtual void RemoveRole(Role role)
        {
            // Clears ParentRole even when the role wasn't in Roles.
            Roles.Remove(role);
            role.ParentRole = null;
        }

        public virtual void Save()
        {
            new Repository<Role>().Save(this);
        }

        public virtual void Delete()
        {
            new Repository<Role>().Delete(this);
        }
    }
}
