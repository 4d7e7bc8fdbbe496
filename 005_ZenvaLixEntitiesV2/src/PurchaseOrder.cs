/*
 * Holds an order: number, basket Guid, created and completed dates, total, status, customer,
 * billing address and currency, store, and its lines and payments.
 */
using System;
using System.Collections.Generic;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// An order, or a basket until it is completed.
    /// </summary>
    public class PurchaseOrder : IEntity
    {
        public virtual int OrderId { get; set; }

        public virtual string OrderNumber { get; set; }

        public virtual Guid BasketId { get; set; }

        public virtual DateTime CreatedDate { get; set; }

        /// <summary>
        /// Null while the order is unfinished; the example sets it to now to mark WEB-1 completed.
        /// </summary>
        public virtual DateTime? CompletedDate { get; set; }

        public virtual decimal? OrderTotal { get; set; }

        public virtual OrderStatus OrderStatus { get; set; }

        public virtual Customer Customer { get; set; }

        public virtual OrderAddress BillingAddress { get; set; }

        public virtual Currency BillingCurrency { get; set; }

        public virtual ProductCatalogGroup ProductCatalogGroup { get; set; }

        /// <summary>
        /// Lines must also point back through their PurchaseOrder, because the mapping is inverse
        /// and only that side writes OrderId.
        /// </summary>
        public virtual ISet<OrderLine> OrderLines { get; set; } = new HashSet<OrderLine>();

        public virtual ISet<Payment> Payments { get; set; } = new HashSet<Payment>();

        public virtual int Id
        {
            get { return OrderId; }
        }
    }
}
