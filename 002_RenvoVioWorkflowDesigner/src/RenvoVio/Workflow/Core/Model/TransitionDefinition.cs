namespace RenvoVio.Workflow.Core.Model
{
    /// <summary>
    /// A transition from one activity to another.
    /// </summary>
    public class TransitionDefinition
    {
        public string Name { get; set; }

        public ActivityDefinition From { get; set; }

        public ActivityDefinition To { get; set; }

        public TransitionClassifier Classifier { get; set; }
    }
}
