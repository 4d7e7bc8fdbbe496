namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// An award of a percentage off.
    /// </summary>
    public class PercentOffOrderLinesAward : Award
    {
        public virtual int PercentOffOrderLinesAwardId { get; set; }

        public virtual decimal PercentOff { get; set; }
    }
}
