namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// An award of a percentage off.
    /// </summary>
    public class PercentOffOrderTotalAward : Award
    {
        public virtual int PercentOffOrderTotalAwardId { get; set; }

        public virtual decimal PercentOff { get; set; }
    }
}
