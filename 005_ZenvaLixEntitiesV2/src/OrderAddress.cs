/*
 * Holds the name, contact details and postal address stored with an order, tied to a country and
 * to the purchase order it belongs to.
 */
namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// An address on an order.
    /// </summary>
    public class OrderAddress : IEntity
    {
        /// <summary>
        /// Every member is virtual so NHibernate can create lazy-loading proxies; OrderAddressId is
        /// the key, read back through Id.
        /// </summary>
        public virtual int OrderAddressId { get; set; }

        public virtual string FirstName { get; set; }

        public virtual string LastName { get; set; }

        public virtual string EmailAddress { get; set; }

        public virtual string PhoneNumber { get; set; }

        public virtual string MobilePhoneNumber { get; set; }

        public virtual string Line1 { get; set; }

        public virtual string Line2 { get; set; }

        public virtual string PostalCode { get; set; }

        public virtual string City { get; set; }

        public virtual string State { get; set; }

        public virtual string Attention { get; set; }

        public virtual string CompanyName { get; set; }

        public virtual string AddressName { get; set; }

        public virtual Country Country { get; set; }

        public virtual PurchaseOrder PurchaseOrder { get; set; }

        /// <summary>
        /// Id exposes OrderAddressId under a common name.
        /// </summary>
        public virtual int Id
        {
            get { return OrderAddressId; }
        }
    }
}
