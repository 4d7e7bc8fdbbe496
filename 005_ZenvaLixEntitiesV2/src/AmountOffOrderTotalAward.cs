namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// An award of an amount off.
    /// </summary>
    public class AmountOffOrderTotalAward : Award
    {
        public virtual int AmountOffOrderTotalAwardId { get; set; }

        public virtual decimal AmountOff { get; set; }
    }
}
