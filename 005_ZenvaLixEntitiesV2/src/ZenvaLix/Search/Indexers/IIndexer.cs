namespace ZenvaLix.Search.Indexers
{
    /// <summary>
    /// Puts subjects into the search.
    /// </summary>
    public interface IIndexer<T>
    {
        void Index(T subjects);
    }
}
