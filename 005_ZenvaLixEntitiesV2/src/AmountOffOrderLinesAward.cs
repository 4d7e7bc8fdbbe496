namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// An award of an amount off.
    /// </summary>
    public class AmountOffOrderLinesAward : Award
    {
        public virtual int AmountOffOrderLinesAwardId { get; set; }

        public virtual decimal AmountOff { get; set; }
    }
}
