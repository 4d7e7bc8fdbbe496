/*
 * Maps currencies with a required ISO code, cached read-write in the transaction region.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
    using FluentNHibernate.Mapping;

    /// <summary>
    /// A currency.
    /// </summary>
    public class CurrencyMap : BaseClassMap<Currency>
    {
        public CurrencyMap()
        {
            Cache.ReadWrite();
            Cache.Region(Constants.Cache.Regions.TransactionFoundation);
            Id(x => x.CurrencyId);
            Map(x => x.ISOCode).Not.Nullable();
        }
    }
}
