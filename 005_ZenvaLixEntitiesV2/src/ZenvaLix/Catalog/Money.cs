using ZenvaLix.EntitiesV2;

namespace ZenvaLix.Catalog
{
    /// <summary>
    /// An amount in a currency.
    /// </summary>
    public class Money
    {
        public Money(decimal value, Currency currency)
        {
            Value = value;
            Currency = currency;
        }

        public decimal Value { get; }

        public Currency Currency { get; }
    }
}
