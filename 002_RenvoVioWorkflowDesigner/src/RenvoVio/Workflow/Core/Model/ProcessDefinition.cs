using System.Collections.Generic;

namespace RenvoVio.Workflow.Core.Model
{
    /// <summary>
    /// A workflow process: its activities and the transitions between them.
    /// </summary>
    public class ProcessDefinition
    {
        public List<ActivityDefinition> Activities { get; set; } = new List<ActivityDefinition>();

        public List<TransitionDefinition> Transitions { get; set; } = new List<TransitionDefinition>();
    }
}
