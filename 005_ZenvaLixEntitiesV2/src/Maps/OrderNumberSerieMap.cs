/*
 * Maps order number series without caching. Besides the required name, it stores a prefix,
 * postfix, increment, current number, a deleted flag and a Guid.
 */
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
    public class OrderNumberSerieMap : BaseClassMap<OrderNumberSerie>
    {
        public OrderNumberSerieMap()
        {
            Id(x => x.OrderNumberId).Column("OrderNumberId");

            Map(x => x.OrderNumberName).Not.Nullable();
            Map(x => x.Prefix);
            Map(x => x.Postfix);
            Map(x => x.Increment);
            Map(x => x.CurrentNumber);
            Map(x => x.Deleted);
            Map(x => x.Guid);
        }
    }
}
