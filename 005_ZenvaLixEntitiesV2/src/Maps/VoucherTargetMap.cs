/*
 * Maps VoucherTarget as a joined subclass of Target in its own table, keyed by VoucherTargetId,
 * with a required name and the voucher codes it owns.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;
    
    public class VoucherTargetMap : SubclassMap<VoucherTarget>
    {
        public VoucherTargetMap()
        {
            Table("zenvaLix_VoucherTarget");
            KeyColumn("VoucherTargetId");

            // The property is read-only because NHibernate fills this column itself as the join
            // key.
            Map(x => x.VoucherTargetId)
                .ReadOnly();

            Map(x => x.Name)
                .Not.Nullable();

            // This set is not inverse, so it writes TargetId itself. Codes removed from it are
            // deleted, and the code sets for up to 2000 targets load in one query.
            HasMany(x => x.VoucherCodes)
                .AsSet()
                .BatchSize(2000)
                .KeyColumn("TargetId")
                .Cascade.AllDeleteOrphan();
        }
    }
}
