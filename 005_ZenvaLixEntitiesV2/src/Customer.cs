/*
 * Customer contact details with a member id and the customer's addresses.
 */
using System.Collections.Generic;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A customer and the addresses they keep.
    /// </summary>
    public class Customer : IEntity
    {
        public virtual int CustomerId { get; set; }

        public virtual string FirstName { get; set; }

        public virtual string LastName { get; set; }

        public virtual string EmailAddress { get; set; }

        public virtual string PhoneNumber { get; set; }

        public virtual string MobilePhoneNumber { get; set; }

        public virtual string MemberId { get; set; }

        /// <summary>
        /// Starts as an empty list. Address.Customer refers back from each entry.
        /// </summary>
        public virtual IList<Address> Addresses { get; set; } = new List<Address>();

        /// <summary>
        /// Id mirrors CustomerId and has no setter.
        /// </summary>
        public virtual int Id
        {
            get { return CustomerId; }
        }
    }
}
