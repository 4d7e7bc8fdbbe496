/*
 * Maps cached email profiles with audit fields and two child collections the profile owns.
 */
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
    public class EmailProfileMap : BaseClassMap<EmailProfile>
    {
        public EmailProfileMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.TransactionFoundation);

            Id(x => x.EmailProfileId);
            Map(x => x.Name).Not.Nullable();
            Map(x => x.ModifiedOn);
            Map(x => x.ModifiedBy);
            Map(x => x.CreatedOn);
            Map(x => x.CreatedBy);
            Map(x => x.Deleted);
            Map(x => x.Guid);
            // Both sets are inverse and owned: children hold the key and are deleted when removed,
            // and collections for up to 100 profiles load in one query.
            HasMany(x => x.EmailContents).AsSet().Inverse().Cascade.AllDeleteOrphan().BatchSize(100).Cache.ReadWrite();
            HasMany(x => x.EmailProfileInformations).AsSet().Inverse().Cascade.AllDeleteOrphan().BatchSize(100).Cache.ReadWrite();
        }
    }
}
