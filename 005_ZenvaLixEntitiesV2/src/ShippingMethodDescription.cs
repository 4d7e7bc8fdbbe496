/*
 * Holds a shipping method's display name, description and delivery text for one culture code,
 * pointing back at its method.
 */
namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A shipping method's texts in one culture.
    /// </summary>
    public class ShippingMethodDescription : IEntity
    {
        public virtual int ShippingMethodDescriptionId { get; set; }

        public virtual string DisplayName { get; set; }

        public virtual string Description { get; set; }

        public virtual string DeliveryText { get; set; }

        public virtual string CultureCode { get; set; }

        public virtual ShippingMethod ShippingMethod { get; set; }

        /// <summary>
        /// Id exposes ShippingMethodDescriptionId.
        /// </summary>
        public virtual int Id
        {
            get { return ShippingMethodDescriptionId; }
        }
    }
}
