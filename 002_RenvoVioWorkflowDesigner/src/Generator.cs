using RenvoVio.Workflow.Core.Runtime;

namespace RenvoVio.Workflow.Designer
{
    /// <summary>
    /// Generates process definitions for a workflow runtime.
    /// </summary>
    public class Generator
    {
        public Generator(WorkflowRuntime wfRuntime)
        {
        }
    }
}
