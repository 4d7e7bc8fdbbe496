/*
 * Maps OrderAmountTarget as a joined subclass of Target in its own table, keyed by
 * OrderAmountTargetId, with a required minimum amount.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;
    using FluentNHibernate.MappingModel;

    public class OrderAmountTargetMap : SubclassMap<OrderAmountTarget>
    {
        public OrderAmountTargetMap()
        {
            Table("zenvaLix_OrderAmountTarget");
            KeyColumn("OrderAmountTargetId");

            // The key column is also exposed as a read-only property, because NHibernate fills
            // that column itself as the join key.
            Map(x => x.OrderAmountTargetId)
                .ReadOnly();

            Map(x => x.MinAmount)
                .Not.Nullable();
        }
    }
}
