namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// An award of an amount off.
    /// </summary>
    public class AmountOffUnitAward : Award
    {
        public virtual int AmountOffUnitAwardId { get; set; }

        public virtual decimal AmountOff { get; set; }
    }
}
