using System.Collections.Generic;

namespace ZenvaLix.Documents
{
    /// <summary>
    /// The properties of a document: values by key at the top, and dictionaries of values under
    /// a culture code.
    /// </summary>
    public class PropertyDictionary : Dictionary<string, object>
    {
        public void AddProperty(string key, object value)
        {
            this[key] = value;
        }

        public void AddProperty(string cultureCode, string key, object value)
        {
            if (!ContainsKey(cultureCode))
            {
                this[cultureCode] = new Dictionary<string, object>();
            }
            ((IDictionary<string, object>)this[cultureCode])[key] = value;
        }
    }
}
