namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// Met by a quantity of items.
    /// </summary>
    public class QuantityTarget : Target
    {
        public virtual int QuantityTargetId { get; set; }

        public virtual int MinQuantity { get; set; }

        public virtual bool TargetOrderLine { get; set; }
    }
}
