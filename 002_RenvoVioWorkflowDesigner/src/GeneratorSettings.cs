namespace RenvoVio.Workflow.Designer
{
    /// <summary>
    /// Layout and styles of a generated graph.
    /// </summary>
    public class GeneratorSettings
    {
        public int MarginX { get; set; } = 20;

        public string[] Color { get; set; } = { "#E6F0FA", "#FAF0E6", "#EAF6EA" };

        public string TransitionClassifierDirectStyle { get; set; } = "straight";

        public string TransitionClassifierReverseStyle { get; set; } = "straight;dashed=1";
    }
}
