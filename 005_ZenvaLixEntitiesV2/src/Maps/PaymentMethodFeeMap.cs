/*
 * Maps uncached payment method fees, each tied to a required payment method, currency and price
 * group. Saving a fee also saves or updates all three.
 */
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
    public class PaymentMethodFeeMap : BaseClassMap<PaymentMethodFee>
    {
        public PaymentMethodFeeMap()
        {
            Id(x => x.PaymentMethodFeeId);
            Map(x => x.Fee);
            References(x => x.PaymentMethod).Cascade.SaveUpdate().Not.Nullable();
            References(x => x.Currency).Cascade.SaveUpdate().Not.Nullable();
            References(x => x.PriceGroup).Cascade.SaveUpdate().Not.Nullable();
        }
    }
}
