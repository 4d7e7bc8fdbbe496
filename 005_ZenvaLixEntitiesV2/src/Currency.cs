namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A currency, by its ISO code.
    /// </summary>
    public class Currency : IEntity
    {
        public virtual int CurrencyId { get; set; }

        public virtual string ISOCode { get; set; }

        public virtual int Id
        {
            get { return CurrencyId; }
        }
    }
}
