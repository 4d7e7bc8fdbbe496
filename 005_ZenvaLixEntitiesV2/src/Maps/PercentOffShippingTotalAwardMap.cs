/*
 * Maps PercentOffShippingTotalAward as a joined subclass stored in its own table, joined through
 * PercentOffShippingTotalAwardId, with a required percentage off.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using System;
    using FluentNHibernate.Mapping;

    public class PercentOffShippingTotalAwardMap : SubclassMap<PercentOffShippingTotalAward>
    {
        public PercentOffShippingTotalAwardMap()
        {
            Table("zenvaLix_PercentOffShippingTotalAward");
            KeyColumn("PercentOffShippingTotalAwardId");
            
            // The property is read-only because NHibernate sets this column as the join key, so
            // the entity value only mirrors it.
            Map(x => x.PercentOffShippingTotalAwardId)
                .ReadOnly();

            Map(x => x.PercentOff)
                .Not.Nullable();
        }
    }
}
