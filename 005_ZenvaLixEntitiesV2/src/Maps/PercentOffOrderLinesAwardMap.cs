/*
 * Maps PercentOffOrderLinesAward as a joined subclass in its own table, joined on
 * PercentOffOrderLinesAwardId, holding a required percentage.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using System;
    using FluentNHibernate.Mapping;

    public class PercentOffOrderLinesAwardMap : SubclassMap<PercentOffOrderLinesAward>
    {
        public PercentOffOrderLinesAwardMap()
        {
            Table("zenvaLix_PercentOffOrderLinesAward");
            KeyColumn("PercentOffOrderLinesAwardId");

            // This column is the join key that NHibernate writes, so the property is only read and
            // is never inserted or updated.
            Map(x => x.PercentOffOrderLinesAwardId)
                .ReadOnly();

            Map(x => x.PercentOff)
                .Not.Nullable();
        }
    }
}
