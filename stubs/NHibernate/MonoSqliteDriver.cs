// Stand-in for SQL Server under NHibernate: a driver for SQLite through Mono.Data.Sqlite (Mono's
// own, over Debian's libsqlite3), used with NHibernate's SQLiteDialect.
using NHibernate.Driver;
using NHibernate.Engine;

namespace Stubs.NHibernate
{
    public class MonoSqliteDriver : ReflectionBasedDriver
    {
        public MonoSqliteDriver()
            : base("Mono.Data.Sqlite", "Mono.Data.Sqlite", "Mono.Data.Sqlite.SqliteConnection", "Mono.Data.Sqlite.SqliteCommand")
        {
        }

        public override bool UseNamedPrefixInSql => true;

        public override bool UseNamedPrefixInParameter => true;

        public override string NamedPrefix => "@";

        public override bool SupportsMultipleOpenReaders => false;

        public override bool SupportsMultipleQueries => true;

        public override IResultSetsCommand GetResultSetsCommand(ISessionImplementor session)
        {
            return new BasicResultSetsCommand(session);
        }
    }
}
