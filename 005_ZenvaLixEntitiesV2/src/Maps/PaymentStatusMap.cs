/*
 * Maps cached payment statuses by name.
 */
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
    public class PaymentStatusMap : BaseClassMap<PaymentStatus>
    {
        public PaymentStatusMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.TransactionFoundation);

            // The id is assigned, so code must set PaymentStatusId before saving; nothing
            // generates it.
            Id(x => x.PaymentStatusId).GeneratedBy.Assigned();

            Map(x => x.Name).Not.Nullable();
        }
    }
}
