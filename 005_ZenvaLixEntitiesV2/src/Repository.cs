using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Linq;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// Reads and writes entities in the unit of work's session, so that entities loaded through
    /// different repositories are the same objects.
    /// </summary>
    public class Repository<T> : IRepository<T>
    {
        private static ISession Session
        {
            get { return SessionProvider.Current; }
        }

        public IQueryable<T> Select()
        {
            return Session.Query<T>();
        }

        public IEnumerable<T> Select(ICannedQuery<T> query)
        {
            return query.Execute(Session);
        }

        public void Save(T entity)
        {
            Session.SaveOrUpdate(entity);
            Session.Flush();
        }

        public void Delete(T entity)
        {
            Session.Delete(entity);
            Session.Flush();
        }
    }
}
