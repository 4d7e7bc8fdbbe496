using System;
using System.Data.Linq.Mapping;

namespace RenvoVio.Workflow.DbPersistence
{
    /// <summary>
    /// One runtime's row: its pending timers as XML.
    /// </summary>
    [Table(Name = "WorkflowRuntime")]
    public class WorkflowRuntime
    {
        [Column(IsPrimaryKey = true)]
        public Guid RuntimeId { get; set; }

        [Column]
        public string Timer { get; set; }
    }
}
