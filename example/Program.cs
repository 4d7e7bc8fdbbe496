using System;
using RenvoVio.Workflow.Core.Model;
using RenvoVio.Workflow.Designer;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            Designer();
        }

        private static void Designer()
        {
            Console.WriteLine("== 002 designer: the graph of a process");
            var draft = new ActivityDefinition { Name = "Draft", State = "Open", IsInitial = true };
            var check = new ActivityDefinition { Name = "Check", State = "InReview" };
            var fix = new ActivityDefinition { Name = "Fix", State = "InReview" };
            var archive = new ActivityDefinition { Name = "Archive", State = "Closed", IsFinal = true };
            var process = new ProcessDefinition();
            process.Activities.AddRange(new[] { draft, check, fix, archive });
            process.Transitions.Add(new TransitionDefinition { Name = "submit", From = draft, To = check, Classifier = TransitionClassifier.Direct });
            process.Transitions.Add(new TransitionDefinition { Name = "reject", From = check, To = fix, Classifier = TransitionClassifier.Reverse });
            process.Transitions.Add(new TransitionDefinition { Name = "resubmit", From = fix, To = check, Classifier = TransitionClassifier.Direct });
            process.Transitions.Add(new TransitionDefinition { Name = "approve", From = check, To = archive, Classifier = TransitionClassifier.NextState });
            IGraph graph = new MxGraph();
            Console.WriteLine(graph.GenerateGraph(process, new GeneratorSettings()));
        }
    }
}
