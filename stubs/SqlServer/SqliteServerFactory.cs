// Stand-in for SQL Server: an ADO.NET provider factory that keeps the data in SQLite through
// Mono.Data.Sqlite, rewriting only the SQL that LINQ to SQL sends and SQLite refuses
// (SELECT TOP (n) becomes LIMIT n). Registered under the invariant name Stubs.SqlServer.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Stubs.SqlServer
{
    public sealed class SqliteServerFactory : DbProviderFactory
    {
        public static readonly SqliteServerFactory Instance = new SqliteServerFactory();

        public override DbConnection CreateConnection()
        {
            return new Connection(new SqliteConnection());
        }

        public override DbParameter CreateParameter()
        {
            return new SqliteParameter();
        }

        private static readonly Regex Top = new Regex(@"^(\s*SELECT\s+)TOP\s*\(?\s*(\d+)\s*\)?(.*)$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>
        /// SQL Server runs TOP itself, but here only a TOP directly after the leading SELECT
        /// becomes a trailing LIMIT. For example, "SELECT TOP (1) a FROM t;" becomes "SELECT  a
        /// FROM t LIMIT 1". A TOP after DISTINCT or inside a subquery is passed to SQLite as
        /// written.
        /// </summary>
        internal static string Rewrite(string sql)
        {
            var match = Top.Match(sql ?? string.Empty);
            return match.Success ? match.Groups[1].Value + match.Groups[3].Value.TrimEnd().TrimEnd(';') + " LIMIT " + match.Groups[2].Value : sql;
        }

        private sealed class Connection : DbConnection
        {
            private readonly SqliteConnection _inner;

            public Connection(SqliteConnection inner)
            {
                _inner = inner;
            }

            public override string ConnectionString
            {
                get { return _inner.ConnectionString; }
                set { _inner.ConnectionString = value; }
            }

            public override string Database => _inner.Database;
            public override string DataSource => _inner.DataSource;
            public override string ServerVersion => _inner.ServerVersion;
            public override ConnectionState State => _inner.State;
            public override void ChangeDatabase(string databaseName) => _inner.ChangeDatabase(databaseName);
            public override void Close() => _inner.Close();
            public override void Open() => _inner.Open();
            protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => new Transaction(_inner.BeginTransaction(), this);
            protected override DbCommand CreateDbCommand() => new Command(_inner.CreateCommand(), this);

            protected override void Dispose(bool disposing)
            {
                if (disposing) _inner.Dispose();
                base.Dispose(disposing);
            }
        }

        private sealed class Command : DbCommand
        {
            private readonly SqliteCommand _inner;
            private DbConnection _connection;
            private DbTransaction _transaction;

            public Command(SqliteCommand inner, DbConnection connection)
            {
                _inner = inner;
                _connection = connection;
            }

            public override string CommandText
            {
                // Unlike SqlCommand, which returns the text it was given, this getter returns the
                // text after Rewrite.
                get { return _inner.CommandText; }
                set { _inner.CommandText = Rewrite(value); }
            }

            public override int CommandTimeout { get { return _inner.CommandTimeout; } set { _inner.CommandTimeout = value; } }
            public override CommandType CommandType { get { return _inner.CommandType; } set { _inner.CommandType = value; } }
            public override bool DesignTimeVisible { get; set; }
            public override UpdateRowSource UpdatedRowSource { get { return _inner.UpdatedRowSource; } set { _inner.UpdatedRowSource = value; } }
            protected override DbConnection DbConnection { get { return _connection; } set { _connection = value; } }
            protected override DbParameterCollection DbParameterCollection => _inner.Parameters;

            protected override DbTransaction DbTransaction
            {
                get { return _transaction; }
                set { _transaction = value; _inner.Transaction = (value as Transaction)?.Inner; }
            }

            public override void Cancel() => _inner.Cancel();
            protected override DbParameter CreateDbParameter() => _inner.CreateParameter();
            protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => _inner.ExecuteReader(behavior);
            public override int ExecuteNonQuery() => _inner.ExecuteNonQuery();
            public override object ExecuteScalar() => _inner.ExecuteScalar();
            public override void Prepare() => _inner.Prepare();
        }
    
        private sealed class Transaction : DbTransaction
        {
            private readonly DbConnection _connection;

            public Transaction(SqliteTransaction inner, DbConnection connection)
            {
                Inner = inner;
                _connection = connection;
            }

            public SqliteTransaction Inner { get; }
            public override IsolationLevel IsolationLevel => Inner.IsolationLevel;
            protected override DbConnection DbConnection => _connection;
            public override void Commit() => Inner.Commit();
            public override void Rollback() => Inner.Rollback();
        }
    }
}
