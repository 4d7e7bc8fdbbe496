namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A mapped entity, with its key as Id.
    /// </summary>
    public interface IEntity
    {
        int Id { get; }
    }
}
