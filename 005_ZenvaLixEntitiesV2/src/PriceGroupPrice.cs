/*
 * Links a product to a price group with a price and a discount price; both are nullable, so either
 * may be unset.
 */
namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A product's price in a price group.
    /// </summary>
    public class PriceGroupPrice : IEntity
    {
        public virtual int PriceGroupPriceId { get; set; }

        public virtual decimal? Price { get; set; }

        public virtual decimal? DiscountPrice { get; set; }

        public virtual PriceGroup PriceGroup { get; set; }

        public virtual Product Product { get; set; }

        /// <summary>
        /// Id exposes PriceGroupPriceId.
        /// </summary>
        public virtual int Id
        {
            get { return PriceGroupPriceId; }
        }
    }
}
