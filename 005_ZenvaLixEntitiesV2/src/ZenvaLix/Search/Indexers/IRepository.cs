using System.Collections.Generic;

namespace ZenvaLix.Search.Indexers
{
    /// <summary>
    /// The document store the indexers write to.
    /// </summary>
    public interface IRepository
    {
        void SaveMany<T>(IEnumerable<T> documents);

        /// <summary>Deletes the documents of the given ids, such as "products/42".</summary>
        void Delete<T>(IEnumerable<string> ids);
    }
}
