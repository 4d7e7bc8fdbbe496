namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// Met by an order shipped by one of a list of methods.
    /// </summary>
    public class ShippingMethodsTarget : Target
    {
        public virtual int ShippingMethodsTargetId { get; set; }

        public virtual string ShippingMethodsIdsList { get; set; }
    }
}
