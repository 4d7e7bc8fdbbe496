using ZenvaLix.EntitiesV2;

namespace ZenvaLix.Catalog
{
    /// <summary>
    /// Works out the tax on an amount.
    /// </summary>
    public interface ITaxService
    {
        Money CalculateTax(PriceGroup priceGroup, Money amount);
    }
}
