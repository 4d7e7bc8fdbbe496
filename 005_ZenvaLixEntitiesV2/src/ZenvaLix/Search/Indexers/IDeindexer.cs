namespace ZenvaLix.Search.Indexers
{
    /// <summary>
    /// Takes subjects out of the search.
    /// </summary>
    public interface IDeindexer<T>
    {
        void Deindex(T subjects);
    }
}
