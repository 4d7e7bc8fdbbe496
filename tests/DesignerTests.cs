/*
 * Checks the XML that MxGraph draws for a small process: swimlanes per state, task boxes and their
 * parents, and edge styles and targets. Process() builds the sample used here and by
 * DesignerFakesTests. The test parses the output and reads the children of its root element.
 */
using System.Linq;
using System.Xml.Linq;
using RenvoVio.Workflow.Core.Model;
using RenvoVio.Workflow.Designer;
using Xunit;

namespace Tests
{
    [Collection("MxGraph")]
    public class DesignerTests
    {
        /// <summary>
        /// The activities are added as Done, Note, Review, Start, which is not their flow order.
        /// Note has a blank state, " ".
        /// </summary>
        internal static ProcessDefinition Process()
        {
            var start = new ActivityDefinition { Name = "Start", State = "Draft", IsInitial = true };
            var review = new ActivityDefinition { Name = "Review", State = "Review" };
            var note = new ActivityDefinition { Name = "Note", State = " " };
            var done = new ActivityDefinition { Name = "Done", State = "Closed", IsFinal = true };
            var process = new ProcessDefinition();
            process.Activities.AddRange(new[] { done, note, review, start });
            process.Transitions.Add(new TransitionDefinition { Name = "t1", From = start, To = review, Classifier = TransitionClassifier.Direct });
            process.Transitions.Add(new TransitionDefinition { Name = "t2", From = review, To = start, Classifier = TransitionClassifier.Reverse });
            process.Transitions.Add(new TransitionDefinition { Name = "t3", From = review, To = done, Classifier = TransitionClassifier.NextState });
            return process;
        }

        [Fact]
        public void GenerateGraphLaysOutLanesBoxesAndEdges()
        {
            var settings = new GeneratorSettings();
            IGraph graph = new MxGraph();
            var root = XElement.Parse(graph.GenerateGraph(Process(), settings)).Element("root");

            // Only three lanes appear, because the blank state of Note gets none. Their order,
            // Draft, Review, Closed, is not the order in which the activities were added.
            Assert.Equal(new[] { "Draft", "Review", "Closed" }, root.Elements("Swimlane").Select(s => (string)s.Attribute("label")));
            // Finds the single Task with that label and reads its mxCell's parent. It throws if no
            // task or more than one task matches.
            string Parent(string task) => (string)root.Elements("Task").Single(t => (string)t.Attribute("label") == task).Element("mxCell").Attribute("parent");
            Assert.Equal("state_Draft", Parent("Start"));
            Assert.Equal("state_Closed", Parent("Done"));
            // The blank-state Note box has parent "1" rather than a state_ id, and its y is "200".
            Assert.Equal("1", Parent("Note"));
            var noteY = root.Elements("Task").Single(t => (string)t.Attribute("label") == "Note").Descendants("mxGeometry").Single().Attribute("y");
            Assert.Equal("200", (string)noteY);

            string Style(string edge) => (string)root.Elements("Edge").Single(e => (string)e.Attribute("id") == edge).Element("mxCell").Attribute("style");
            Assert.Equal(settings.TransitionClassifierDirectStyle, Style("tran_t1"));
            Assert.Equal(settings.TransitionClassifierReverseStyle, Style("tran_t2"));
            // t3, classified NextState, gets the Direct style. Only the Reverse transition t2 is
            // drawn in its own style.
            Assert.Equal(settings.TransitionClassifierDirectStyle, Style("tran_t3"));
            // The first Edge targets activity_Review, which is t1's target from Start.
            Assert.Equal("activity_Review", (string)root.Elements("Edge").First().Element("mxCell").Attribute("target"));
        }
    }
}
