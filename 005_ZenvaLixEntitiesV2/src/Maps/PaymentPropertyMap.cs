/*
 * Maps PaymentProperty as a required key/value pair that belongs to a Payment.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    public class PaymentPropertyMap : BaseClassMap<PaymentProperty>
    {
        public PaymentPropertyMap()
        {
            Id(x => x.PaymentPropertyId);

            // The brackets quote the column name, since KEY is a reserved word in SQL Server.
            Map(x => x.Key)
                .Not.Nullable()
                .Column("[key]");

            // A length over 4000 makes NHibernate's SQL Server dialects use an unbounded string
            // column rather than one capped at 4000.
            Map(x => x.Value)
                .Not.Nullable().
                Length(4001);

            References(x => x.Payment);
        }
    }
}
