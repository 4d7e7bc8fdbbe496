using System.Collections.Generic;
using NHibernate;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A query that runs on a session.
    /// </summary>
    public interface ICannedQuery<T>
    {
        IEnumerable<T> Execute(ISession session);
    }
}
