using ZenvaLix.EntitiesV2.Definitions;

namespace ZenvaLix.Search.Indexers
{
    /// <summary>
    /// Turns the value of the properties it supports into what the search stores.
    /// </summary>
    public interface IPropertyValueConverter
    {
        bool Supports(IProperty property);

        object Convert(IProperty property);
    }
}
