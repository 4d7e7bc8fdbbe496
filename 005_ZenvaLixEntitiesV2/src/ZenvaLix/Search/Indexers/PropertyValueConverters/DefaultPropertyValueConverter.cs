using ZenvaLix.EntitiesV2.Definitions;

namespace ZenvaLix.Search.Indexers.PropertyValueConverters
{
    /// <summary>
    /// Stores any property's value as it is.
    /// </summary>
    public class DefaultPropertyValueConverter : IPropertyValueConverter
    {
        public bool Supports(IProperty property)
        {
            return true;
        }

        public object Convert(IProperty property)
        {
            return property.GetValue();
        }
    }
}
