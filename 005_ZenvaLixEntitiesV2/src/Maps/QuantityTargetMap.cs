/*
 * Maps QuantityTarget as a joined subclass keyed by QuantityTargetId, with a required minimum
 * quantity and a required TargetOrderLine value.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;
    
    public class QuantityTargetMap : SubclassMap<QuantityTarget>
    {
        public QuantityTargetMap()
        {
            Table("zenvaLix_QuantityTarget");
            KeyColumn("QuantityTargetId");

            // The property is read-only because this column is the join key, which NHibernate
            // writes itself.
            Map(x => x.QuantityTargetId)
                .ReadOnly();

            Map(x => x.MinQuantity)
                .Not.Nullable();

            Map(x => x.TargetOrderLine)
                .Not.Nullable();
        }
    }
}
