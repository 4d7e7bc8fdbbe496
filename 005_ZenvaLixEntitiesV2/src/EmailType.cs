/*
 * A kind of email with a description, audit fields, a soft-delete flag and the parameters it
 * takes.
 */
using System;
using System.Collections.Generic;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A kind of email and its parameters.
    /// </summary>
    public class EmailType : IEntity
    {
        public virtual int EmailTypeId { get; set; }

        public virtual string Name { get; set; }

        public virtual string Description { get; set; }

        public virtual DateTime CreatedOn { get; set; }

        public virtual string CreatedBy { get; set; }

        public virtual DateTime ModifiedOn { get; set; }

        public virtual string ModifiedBy { get; set; }

        public virtual bool Deleted { get; set; }

        /// <summary>
        /// Starts as an empty set. EmailParameter has no link back, so this set is the only path
        /// from a type to its parameters.
        /// </summary>
        public virtual ISet<EmailParameter> EmailParameters { get; set; } = new HashSet<EmailParameter>();

        public virtual int Id
        {
            get { return EmailTypeId; }
        }
    }
}
