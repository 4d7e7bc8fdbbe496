/*
 * One item of a campaign, tied to a definition whose fields give its property values their
 * meaning. It also holds flags about targets, awards and later items.
 */
using System;
using System.Collections.Generic;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// An item of a campaign, with its targets and awards.
    /// </summary>
    public class CampaignItem : IEntity
    {
        public virtual int CampaignItemId { get; set; }

        public virtual Campaign Campaign { get; set; }

        public virtual string Name { get; set; }

        public virtual bool Enabled { get; set; }

        public virtual bool Deleted { get; set; }

        public virtual int? Priority { get; set; }

        /// <summary>
        /// AllowNextCampaignItems is a nullable bool, so it can be true, false or unset.
        /// </summary>
        public virtual bool? AllowNextCampaignItems { get; set; }

        public virtual DateTime CreatedOn { get; set; }

        public virtual bool AnyTargetAppliesAwards { get; set; }

        public virtual bool AnyTargetAdvertises { get; set; }

        public virtual DateTime ModifiedOn { get; set; }

        public virtual string CreatedBy { get; set; }

        public virtual string ModifiedBy { get; set; }

        /// <summary>
        /// Starts as an empty set. Each property points to a DefinitionField.
        /// </summary>
        public virtual ISet<CampaignItemProperty> CampaignItemProperties { get; set; } = new HashSet<CampaignItemProperty>();

        public virtual Definition Definition { get; set; }

        /// <summary>
        /// Id is read-only and mirrors CampaignItemId.
        /// </summary>
        public virtual int Id
        {
            get { return CampaignItemId; }
        }
    }
}
