namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// A payment for an order, by its reference.
    /// </summary>
    public class PaymentMap : BaseClassMap<Payment>
    {
        public PaymentMap()
        {
            Id(x => x.PaymentId);
            Map(x => x.ReferenceId);
            References(x => x.PurchaseOrder).Column("OrderId").Not.Nullable();
        }
    }
}
