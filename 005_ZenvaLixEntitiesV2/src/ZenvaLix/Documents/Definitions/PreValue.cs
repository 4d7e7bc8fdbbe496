namespace ZenvaLix.Documents.Definitions
{
    /// <summary>
    /// One value a data type allows, with its texts by culture.
    /// </summary>
    public class PreValue
    {
        public string Name { get; set; }

        public string Value { get; set; }

        public PropertyDictionary Properties { get; set; } = new PropertyDictionary();
    }
}
