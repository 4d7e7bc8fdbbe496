/*
 * A campaign with its active window, priority, soft-delete flag and audit fields, plus its items
 * and the catalog groups it relates to.
 */
using System;
using System.Collections.Generic;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A marketing campaign and its items.
    /// </summary>
    public class Campaign : IEntity
    {
        public virtual int CampaignId { get; set; }

        public virtual string Name { get; set; }

        public virtual DateTime StartsOn { get; set; }

        public virtual DateTime EndsOn { get; set; }

        public virtual bool Enabled { get; set; }

        /// <summary>
        /// Priority is nullable, so a campaign may have none.
        /// </summary>
        public virtual int? Priority { get; set; }

        public virtual bool Deleted { get; set; }

        public virtual DateTime CreatedOn { get; set; }

        public virtual string CreatedBy { get; set; }

        public virtual DateTime ModifiedOn { get; set; }

        public virtual string ModifiedBy { get; set; }

        /// <summary>
        /// Both collections start empty rather than null, so a new campaign can take items at once.
        /// The setters can still replace them.
        /// </summary>
        public virtual IList<CampaignItem> CampaignItems { get; set; } = new List<CampaignItem>();

        public virtual ISet<ProductCatalogGroup> ProductCatalogGroups { get; set; } = new HashSet<ProductCatalogGroup>();

        public virtual int Id
        {
            get { return CampaignId; }
        }
    }
}
