/*
 * Holds a payment method record with its fee percentage, enabled and deleted flags, audit fields
 * and a definition, plus sets of per-culture descriptions, fees, properties, and the countries and
 * stores it is limited to.
 */
using System;
using System.Collections.Generic;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A way to pay, with its fees, texts and where it may be used.
    /// </summary>
    public class PaymentMethod : IEntity
    {
        public virtual int PaymentMethodId { get; set; }

        public virtual string Name { get; set; }

        public virtual decimal FeePercent { get; set; }

        public virtual string ImageMediaId { get; set; }

        public virtual string PaymentMethodServiceName { get; set; }

        public virtual string Pipeline { get; set; }

        public virtual bool Enabled { get; set; }

        public virtual bool Deleted { get; set; }

        public virtual DateTime ModifiedOn { get; set; }

        public virtual string ModifiedBy { get; set; }

        public virtual Definition Definition { get; set; }

        /// <summary>
        /// Each set starts empty, so a new method can take Add calls at once; when the method is
        /// loaded, NHibernate puts its own set in place.
        /// </summary>
        public virtual ISet<PaymentMethodDescription> PaymentMethodDescriptions { get; set; } = new HashSet<PaymentMethodDescription>();

        public virtual ISet<PaymentMethodFee> PaymentMethodFees { get; set; } = new HashSet<PaymentMethodFee>();

        public virtual ISet<PaymentMethodProperty> PaymentMethodProperties { get; set; } = new HashSet<PaymentMethodProperty>();

        public virtual ISet<Country> EligibleCountries { get; set; } = new HashSet<Country>();

        public virtual ISet<ProductCatalogGroup> EligibleProductCatalogGroups { get; set; } = new HashSet<ProductCatalogGroup>();

        /// <summary>
        /// Id exposes PaymentMethodId.
        /// </summary>
        public virtual int Id
        {
            get { return PaymentMethodId; }
        }
    }
}
