/*
 * An email profile with audit fields, a soft-delete flag, a Guid, and its per-culture contents and
 * profile information.
 */
using System;
using System.Collections.Generic;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A set of emails sent by a store.
    /// </summary>
    public class EmailProfile : IEntity
    {
        public virtual int EmailProfileId { get; set; }

        public virtual string Name { get; set; }

        public virtual DateTime ModifiedOn { get; set; }

        public virtual string ModifiedBy { get; set; }

        public virtual DateTime CreatedOn { get; set; }

        public virtual string CreatedBy { get; set; }

        public virtual bool Deleted { get; set; }

        public virtual Guid Guid { get; set; }

        /// <summary>
        /// Both sets start empty, so a new profile can take contents at once.
        /// </summary>
        public virtual ISet<EmailContent> EmailContents { get; set; } = new HashSet<EmailContent>();

        public virtual ISet<EmailProfileInformation> EmailProfileInformations { get; set; } = new HashSet<EmailProfileInformation>();

        /// <summary>
        /// Id mirrors EmailProfileId.
        /// </summary>
        public virtual int Id
        {
            get { return EmailProfileId; }
        }
    }
}
