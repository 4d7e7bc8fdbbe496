namespace RenvoVio.Workflow.Core.Model
{
    /// <summary>
    /// An activity of a process, belonging to a named state.
    /// </summary>
    public class ActivityDefinition
    {
        public string Name { get; set; }

        public string State { get; set; }

        public bool IsInitial { get; set; }

        public bool IsFinal { get; set; }
    }
}
