/*
 * Maps the customer entity without second-level caching, with required first and last names.
 */
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
    public class CustomerMap : BaseClassMap<Customer>
    {
        public CustomerMap()
        {
            Id(x => x.CustomerId);
            Map(x => x.FirstName).Not.Nullable();
            Map(x => x.LastName).Not.Nullable();
            Map(x => x.EmailAddress);
            Map(x => x.PhoneNumber);
            Map(x => x.MobilePhoneNumber);
            Map(x => x.MemberId).Generated.Never();
            // Inverse: each address must reference its customer to get its key, and addresses
            // removed from the collection are deleted.
            HasMany(x => x.Addresses).Cascade.AllDeleteOrphan().Inverse().BatchSize(200);
        }
    }
}
