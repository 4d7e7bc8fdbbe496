using ZenvaLix.EntitiesV2;

namespace ZenvaLix.Catalog
{
    /// <summary>
    /// The tax on an amount at the price group's VAT rate, a fraction: 100 at 0.25 gives 25.
    /// </summary>
    public class TaxService : ITaxService
    {
        public Money CalculateTax(PriceGroup priceGroup, Money amount)
        {
            return new Money(amount.Value * priceGroup.VATRate, amount.Currency);
        }
    }
}
