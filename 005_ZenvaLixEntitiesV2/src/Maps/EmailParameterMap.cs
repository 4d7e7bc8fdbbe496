/*
 * Maps email parameters as read-write cached entities in the TransactionFoundation region, with
 * name, resource key and query-string key all required.
 */
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
    public class EmailParameterMap : BaseClassMap<EmailParameter>
    {
        public EmailParameterMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.TransactionFoundation);

            Id(x => x.EmailParameterId);

            Map(x => x.Name).Not.Nullable();
            Map(x => x.GlobalResourceKey).Not.Nullable();
            Map(x => x.QueryStringKey).Not.Nullable();

        }
    }
}
