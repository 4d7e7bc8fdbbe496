/*
 * Maps VoucherCode with its code, times used and maximum uses, all required, and a link to its
 * VoucherTarget.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    public class VoucherCodeMap : BaseClassMap<VoucherCode>
    {
        public VoucherCodeMap()
        {
            Id(x => x.VoucherCodeId);

            Map(x => x.Code)
                .Not.Nullable();

            Map(x => x.NumberUsed)
                .Not.Nullable();

            Map(x => x.MaxUses)
                .Not.Nullable();

            // TargetId is the same column that VoucherTargetMap uses as the key of its
            // VoucherCodes set.
            References(x => x.VoucherTarget).Column("TargetId");
        }
    }
}
