namespace RenvoVio.Workflow.Core.Model
{
    /// <summary>
    /// The direction of a transition: NextState and Direct go forward, Reverse goes back.
    /// </summary>
    public enum TransitionClassifier
    {
        NotSpecified,
        Direct,
        Reverse,
        NextState
    }
}
