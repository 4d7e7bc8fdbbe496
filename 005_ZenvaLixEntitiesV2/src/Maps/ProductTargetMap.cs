/*
 * Maps ProductTarget as a joined subclass table keyed by ProductTargetId that holds a list of
 * SKUs.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    public class ProductTargetMap : SubclassMap<ProductTarget>
    {
        public ProductTargetMap()
        {
            Table("zenvaLix_ProductTarget");
            KeyColumn("ProductTargetId");

            Map(x => x.ProductTargetId)
                .ReadOnly();

            // The length over 4000 lets SQL Server dialects store the SKU text in an unbounded
            // column.
            Map(x => x.Skus).Length(4001);
        }
    }
}
