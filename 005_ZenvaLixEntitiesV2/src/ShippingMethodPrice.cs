/*
 * Holds a shipping method's price for one price group, with its own currency reference alongside
 * the group's.
 */
namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A shipping method's price in a price group.
    /// </summary>
    public class ShippingMethodPrice : IEntity
    {
        public virtual int ShippingMethodPriceId { get; set; }

        /// <summary>
        /// Non-nullable, unlike PriceGroupPrice.Price, so a price row always has an amount.
        /// </summary>
        public virtual decimal Price { get; set; }

        public virtual Currency Currency { get; set; }

        public virtual PriceGroup PriceGroup { get; set; }

        public virtual ShippingMethod ShippingMethod { get; set; }

        public virtual int Id
        {
            get { return ShippingMethodPriceId; }
        }
    }
}
