namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// Met by an order of at least an amount.
    /// </summary>
    public class OrderAmountTarget : Target
    {
        public virtual int OrderAmountTargetId { get; set; }

        public virtual decimal MinAmount { get; set; }
    }
}
