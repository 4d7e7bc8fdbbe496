/*
 * Maps PercentOffOrderTotalAward as a joined subclass with its own table, linked to its parent row
 * by PercentOffOrderTotalAwardId, and a required percentage.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using System;
    using FluentNHibernate.Mapping;

    public class PercentOffOrderTotalAwardMap : SubclassMap<PercentOffOrderTotalAward>
    {
        public PercentOffOrderTotalAwardMap()
        {
            Table("zenvaLix_PercentOffOrderTotalAward");
            KeyColumn("PercentOffOrderTotalAwardId");
            
            // The property is read-only because the same column already serves as the subclass
            // join key.
            Map(x => x.PercentOffOrderTotalAwardId)
                .ReadOnly();

            Map(x => x.PercentOff)
                .Not.Nullable();
        }
    }
}
