namespace RenvoVio.Workflow.Core.Runtime
{
    /// <summary>
    /// The workflow engine a generator works for.
    /// </summary>
    public class WorkflowRuntime
    {
    }
}
