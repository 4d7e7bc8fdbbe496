namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// An award of a percentage off.
    /// </summary>
    public class PercentOffShippingTotalAward : Award
    {
        public virtual int PercentOffShippingTotalAwardId { get; set; }

        public virtual decimal PercentOff { get; set; }
    }
}
