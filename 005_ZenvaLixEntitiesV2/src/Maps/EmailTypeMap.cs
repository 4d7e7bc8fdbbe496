/*
 * Maps cached email types with audit fields and the set of parameters each type uses.
 */
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
    public class EmailTypeMap : BaseClassMap<EmailType>
    {
        public EmailTypeMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.TransactionFoundation);

            Id(x => x.EmailTypeId);

            Map(x => x.Name).Not.Nullable();
            Map(x => x.Description);
            Map(x => x.CreatedOn);
            Map(x => x.CreatedBy);
            Map(x => x.ModifiedOn);
            Map(x => x.ModifiedBy);
            Map(x => x.Deleted);

            // Link rows live in zenvaLix_EmailTypeParameter, and saving a type also saves its new
            // parameters. Parameter sets for up to 500 types load per query.
            HasManyToMany(x => x.EmailParameters).AsSet().Cascade.SaveUpdate().Table("zenvaLix_EmailTypeParameter").BatchSize(500).Cache.ReadWrite();
        }
    }
}
