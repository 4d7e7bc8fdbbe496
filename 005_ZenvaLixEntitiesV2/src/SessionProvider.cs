using System;
using System.Linq;
using FluentNHibernate.Cfg;
using FluentNHibernate.Conventions.Helpers;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Tool.hbm2ddl;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// Builds the session factory once, from the maps and their conventions, on the database that
    /// the hibernate-configuration section of the application's configuration file names. The
    /// unit of work's session (Current) is shared by the repositories and the entities' Save and
    /// Delete; GetSession gives a session of the caller's own, which the caller disposes.
    /// </summary>
    public class SessionProvider : ISessionProvider
    {
        private static readonly Lazy<Configuration> Configuration = new Lazy<Configuration>(BuildConfiguration);
        private static readonly Lazy<ISessionFactory> Factory = new Lazy<ISessionFactory>(() => Configuration.Value.BuildSessionFactory());
        private static ISession _current;

        public static ISession Current
        {
            get
            {
                if (_current == null || !_current.IsOpen)
                {
                    _current = Factory.Value.OpenSession();
                }
                return _current;
            }
        }

        /// <summary>Flushes and closes the unit of work's session; the next use opens a new one.</summary>
        public static void EndUnitOfWork()
        {
            if (_current != null && _current.IsOpen)
            {
                _current.Flush();
                _current.Dispose();
            }
            _current = null;
        }

        /// <summary>Creates the tables of all the maps in a new database.</summary>
        public static void CreateSchema()
        {
            new SchemaExport(Configuration.Value).Create(false, true);
        }

        public ISession GetSession()
        {
            return Factory.Value.OpenSession();
        }

        private static Configuration BuildConfiguration()
        {
            var configuration = Fluently.Configure(new Configuration().Configure())
                .Mappings(m => m.FluentMappings.AddFromAssemblyOf<SessionProvider>().Conventions.Add(
                    Table.Is(x => "zenvaLix_" + x.EntityType.Name),
                    ForeignKey.EndsWith("Id"),
                    // Roles are compared by their exact type, which a lazy proxy would hide.
                    ConventionBuilder.Class.When(x => x.Expect(c => typeof(Role).IsAssignableFrom(c.EntityType)), x => x.Not.LazyLoad())))
                .BuildConfiguration();
            // Subclasses of one table share it, so their own columns must take the other
            // subclasses' rows, where they are empty.
            foreach (var subclass in configuration.ClassMappings.OfType<NHibernate.Mapping.SingleTableSubclass>())
            {
                foreach (var column in subclass.PropertyIterator.SelectMany(p => p.ColumnIterator).OfType<NHibernate.Mapping.Column>())
                {
                    column.IsNullable = true;
                }
            }
            return configuration;
        }
    }
}
