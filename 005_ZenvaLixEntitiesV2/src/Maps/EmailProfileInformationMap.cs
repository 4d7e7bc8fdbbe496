/*
 * Maps cached sender settings for an email profile and email type: a required from-name and
 * from-address, and optional copy addresses.
 */
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
    public class EmailProfileInformationMap : BaseClassMap<EmailProfileInformation>
    {
        public EmailProfileInformationMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.TransactionFoundation);

            Id(x => x.EmailProfileInformationId);
            Map(x => x.FromName).Not.Nullable();
            Map(x => x.FromAddress).Not.Nullable();
            Map(x => x.CcAddress);
            Map(x => x.BccAddress);

            // Saving this record also saves or updates its profile and its email type.
            References(x => x.EmailProfile).Cascade.SaveUpdate().Not.Nullable();
            References(x => x.EmailType).Cascade.SaveUpdate().Not.Nullable();
        }
    }
}
