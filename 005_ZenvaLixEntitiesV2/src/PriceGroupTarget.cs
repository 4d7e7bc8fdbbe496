namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// Met by an order in a price group.
    /// </summary>
    public class PriceGroupTarget : Target
    {
        public virtual int PriceGroupTargetId { get; set; }

        public virtual string PriceGroupName { get; set; }
    }
}
