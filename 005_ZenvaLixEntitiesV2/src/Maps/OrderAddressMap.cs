/*
 * Maps uncached order addresses with contact fields, postal lines, a required country and an
 * optional order.
 */
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
    public class OrderAddressMap : BaseClassMap<OrderAddress>
    {
        public OrderAddressMap()
        {
            Id(x => x.OrderAddressId);

            Map(x => x.FirstName).Not.Nullable();
            Map(x => x.LastName).Not.Nullable();
            Map(x => x.EmailAddress);
            Map(x => x.PhoneNumber);
            Map(x => x.MobilePhoneNumber);
            Map(x => x.Line1).Not.Nullable();
            Map(x => x.Line2);
            Map(x => x.PostalCode).Not.Nullable();
            Map(x => x.City).Not.Nullable();
            // The bracketed name goes into the SQL as written, so the State column is quoted.
            Map(x => x.State).Column("[State]");
            Map(x => x.Attention);
            Map(x => x.CompanyName);
            Map(x => x.AddressName);
            

            References(x => x.Country).Cascade.SaveUpdate().Not.Nullable();
            // The foreign key column is OrderId and may be null. Saving the address also saves the
            // order.
            References(x => x.PurchaseOrder).Column("OrderId").Cascade.SaveUpdate();

        }
    }
}
