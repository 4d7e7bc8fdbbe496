/*
 * Holds a shipping method: name, image, service name, soft-delete flag, default payment method,
 * and sets of eligible countries, payment methods and stores, prices per price group and
 * per-culture descriptions.
 */
using System.Collections.Generic;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A way to ship, with its prices, texts and where it may be used.
    /// </summary>
    public class ShippingMethod : IEntity
    {
        public virtual int ShippingMethodId { get; set; }

        public virtual string Name { get; set; }

        public virtual string ImageMediaId { get; set; }

        public virtual string ServiceName { get; set; }

        public virtual bool Deleted { get; set; }

        /// <summary>
        /// Sets start empty on creation; NHibernate swaps in its own when loading.
        /// </summary>
        public virtual ISet<Country> EligibleCountries { get; set; } = new HashSet<Country>();

        public virtual ISet<PaymentMethod> EligiblePaymentMethods { get; set; } = new HashSet<PaymentMethod>();

        public virtual ISet<ProductCatalogGroup> EligibleProductCatalogGroups { get; set; } = new HashSet<ProductCatalogGroup>();

        public virtual ISet<ShippingMethodPrice> ShippingMethodPrices { get; set; } = new HashSet<ShippingMethodPrice>();

        public virtual ISet<ShippingMethodDescription> ShippingMethodDescriptions { get; set; } = new HashSet<ShippingMethodDescription>();

        /// <summary>
        /// A single PaymentMethod reference, separate from the EligiblePaymentMethods set.
        /// </summary>
        public virtual PaymentMethod DefaultPaymentMethod { get; set; }

        /// <summary>
        /// Id exposes ShippingMethodId.
        /// </summary>
        public virtual int Id
        {
            get { return ShippingMethodId; }
        }
    }
}
