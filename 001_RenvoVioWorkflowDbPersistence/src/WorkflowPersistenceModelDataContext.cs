/*
 * A LINQ to SQL context over a connection the caller supplies, exposing the WorkflowRuntime table
 * for queries and tracked changes.
 */
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace RenvoVio.Workflow.DbPersistence
{
    /// <summary>
    /// The workflow persistence tables.
    /// </summary>
    public class WorkflowPersistenceModelDataContext : DataContext
    {
        public WorkflowPersistenceModelDataContext(IDbConnection connection) : base(connection)
        {
        }

        public Table<WorkflowRuntime> WorkflowRuntimes
        {
            // Each read asks the base context for the table mapped to WorkflowRuntime.
            get { return GetTable<WorkflowRuntime>(); }
        }
    }
}
