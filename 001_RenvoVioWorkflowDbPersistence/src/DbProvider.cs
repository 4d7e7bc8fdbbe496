/*
 * Looks up the named connection string once, at construction, and throws at once if it is absent.
 * Each later CreateContext call then builds a data context on a new connection, made by the
 * ADO.NET provider factory that the setting names.
 */
using System.Configuration;
using System.Data.Common;

namespace RenvoVio.Workflow.DbPersistence
{
    /// <summary>
    /// Opens data contexts on the connection string of the given name, through the ADO.NET
    /// provider that its providerName names.
    /// </summary>
    public abstract class DbProvider
    {
        private readonly ConnectionStringSettings _settings;

        protected DbProvider(string connectionStringName)
        {
            _settings = ConfigurationManager.ConnectionStrings[connectionStringName];
            if (_settings == null)
            {
                throw new ConfigurationErrorsException("No connection string named " + connectionStringName);
            }
        }

        protected WorkflowPersistenceModelDataContext CreateContext()
        {
            // An empty or missing providerName falls back to System.Data.SqlClient, so a setting
            // without one still opens a SQL Server connection.
            var providerName = string.IsNullOrEmpty(_settings.ProviderName) ? "System.Data.SqlClient" : _settings.ProviderName;
            var connection = DbProviderFactories.GetFactory(providerName).CreateConnection();
            connection.ConnectionString = _settings.ConnectionString;
            return new WorkflowPersistenceModelDataContext(connection);
        }
    }
}
