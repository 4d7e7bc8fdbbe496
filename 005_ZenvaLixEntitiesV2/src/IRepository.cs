using System.Collections.Generic;
using System.Linq;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// Reads and writes entities of one type.
    /// </summary>
    public interface IRepository<T>
    {
        IQueryable<T> Select();

        IEnumerable<T> Select(ICannedQuery<T> query);

        void Save(T entity);

        void Delete(T entity);
    }
}
