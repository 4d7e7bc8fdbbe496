namespace ZenvaLix.EntitiesV2.Definitions
{
    /// <summary>
    /// A property value of an entity, for the field of its definition.
    /// </summary>
    public interface IProperty
    {
        string CultureCode { get; }

        IDefinitionField GetDefinitionField();

        object GetValue();
    }
}
