/*
 * Maps the Address entity through FluentNHibernate: an identifier, thirteen plain columns for
 * contact and postal details, and two required many-to-one links.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
	using FluentNHibernate.Mapping;
	using FluentNHibernate.MappingModel;

	public class AddressMap : BaseClassMap<Address>
	{
		public AddressMap()
		{
			Id(x => x.AddressId);

			Map(x => x.Line1);
			Map(x => x.Line2);
			Map(x => x.PostalCode);
			Map(x => x.City);
			Map(x => x.State);
			Map(x => x.Attention);
			Map(x => x.CompanyName);
			Map(x => x.AddressName);
			Map(x => x.FirstName);
			Map(x => x.LastName);
			Map(x => x.EmailAddress);
			Map(x => x.PhoneNumber);
			Map(x => x.MobilePhoneNumber);

			// Saving an address cascades save/update to its Country and Customer, and neither link
			// may be null.
			References(x => x.Country).Cascade.SaveUpdate().Not.Nullable();
			References(x => x.Customer).Cascade.SaveUpdate().Not.Nullable();
		}
	}
}
