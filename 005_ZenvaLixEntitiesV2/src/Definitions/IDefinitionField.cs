namespace ZenvaLix.EntitiesV2.Definitions
{
    /// <summary>
    /// The field a property is a value of.
    /// </summary>
    public interface IDefinitionField
    {
        string Name { get; }

        bool Multilingual { get; }
    }
}
