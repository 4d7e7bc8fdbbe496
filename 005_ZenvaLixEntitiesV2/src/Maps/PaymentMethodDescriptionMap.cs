/*
 * Maps cached per-culture display names and descriptions of a payment method. Culture code and
 * display name are required.
 */
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
    public class PaymentMethodDescriptionMap : BaseClassMap<PaymentMethodDescription>
    {
        public PaymentMethodDescriptionMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.TransactionFoundation);

            Id(x => x.PaymentMethodDescriptionId);
            Map(x => x.CultureCode).Not.Nullable();
            Map(x => x.DisplayName).Not.Nullable();
            Map(x => x.Description);
            // Every description needs a payment method, which is saved or updated along with it.
            References(x => x.PaymentMethod).Cascade.SaveUpdate().Not.Nullable();
        }
    }
}
