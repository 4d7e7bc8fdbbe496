using NHibernate;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// Gives sessions on the database.
    /// </summary>
    public interface ISessionProvider
    {
        ISession GetSession();
    }
}
