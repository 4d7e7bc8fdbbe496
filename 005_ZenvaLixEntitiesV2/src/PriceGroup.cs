/*
 * Holds a price group: name, description, VAT rate, currency, soft-delete flag, Guid and
 * created/modified audit fields.
 */
using System;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A group of prices in one currency, with its VAT rate.
    /// </summary>
    public class PriceGroup : IEntity
    {
        public virtual int PriceGroupId { get; set; }

        /// <summary>
        /// Set as a fraction in the example run, for example 0.25 for the EUR group.
        /// </summary>
        public virtual decimal VATRate { get; set; }

        public virtual string Name { get; set; }

        public virtual bool Deleted { get; set; }

        public virtual string Description { get; set; }

        public virtual string ModifiedBy { get; set; }

        public virtual DateTime ModifiedOn { get; set; }

        public virtual string CreatedBy { get; set; }

        public virtual DateTime CreatedOn { get; set; }

        public virtual Guid Guid { get; set; }

        /// <summary>
        /// The group's currency; the example reads it back as an order's billing currency.
        /// </summary>
        public virtual Currency Currency { get; set; }

        public virtual int Id
        {
            get { return PriceGroupId; }
        }
    }
}
