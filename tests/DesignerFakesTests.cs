/*
 * Exercises the Microsoft Fakes stubs and shims of the designer types against the real MxGraph
 * output. Stubs answer through delegate properties, fall back to an InstanceBehavior when none is
 * set, and report every call to an observer. Shims detour MxGraph members for one instance, for
 * all instances, for static helpers and for constructors, and only inside a ShimsContext. Real
 * holds the output for the sample process with nothing detoured, so each test can check when the
 * original behaviour returns. The class shares the "MxGraph" collection with DesignerTests, so
 * their tests do not run in parallel with each other.
 */
using System;
using System.Collections.Generic;
using Microsoft.QualityTools.Testing.Fakes;
using Microsoft.QualityTools.Testing.Fakes.Stubs;
using RenvoVio.Workflow.Core.Model;
using RenvoVio.Workflow.Core.Runtime;
using RenvoVio.Workflow.Designer;
using RenvoVio.Workflow.Designer.Fakes;
using Xunit;

namespace Tests
{
    [Collection("MxGraph")]
    public class DesignerFakesTests
    {
        private class RecordingObserver : IStubObserver
        {
            /// <summary>
            /// Holds the arguments of each stub call, in call order. The stubbed type and the
            /// delegate passed to Enter are not kept.
            /// </summary>
            public readonly List<object[]> Calls = new List<object[]>();

            public void Enter(Type stubbedType, Delegate stubCall, params object[] args) => Calls.Add(args);
        }

        private static readonly ProcessDefinition Process = DesignerTests.Process();
        private static readonly GeneratorSettings Settings = new GeneratorSettings();
        /// <summary>
        /// Static initializers run in the order they are written, so Process and Settings are set
        /// before Real uses them.
        /// </summary>
        private static readonly string Real = new MxGraph().GenerateGraph(Process, Settings);

        [Fact]
        public void StubIGraphCallsItsDelegateElseItsBehaviourAndTellsItsObserverFirst()
        {
            var observer = new RecordingObserver();
            var stub = new StubIGraph { GenerateGraphProcessDefinitionGeneratorSettings = (p, s) => "drawn", InstanceObserver = observer };
            IGraph graph = stub;
            Assert.Equal("drawn", graph.GenerateGraph(Process, Settings));
            // The observer receives the arguments in parameter order, process first and settings
            // second.
            Assert.Equal(new object[] { Process, Settings }, observer.Calls[0]);

            // With the delegate cleared, the stub answers through InstanceBehavior. DefaultValue
            // returns null for the string result, and NotImplemented throws.
            stub.GenerateGraphProcessDefinitionGeneratorSettings = null;
            stub.InstanceBehavior = StubBehaviors.DefaultValue;
            Assert.Null(graph.GenerateGraph(Process, Settings));
            stub.InstanceBehavior = StubBehaviors.NotImplemented;
            Assert.Throws<NotImplementedException>(() => graph.GenerateGraph(Process, Settings));
            // Three calls are recorded, and one of them threw. So the observer is told before the
            // behaviour runs.
            Assert.Equal(3, observer.Calls.Count);
        }

        [Fact]
        public void PartialStubsKeepTheBaseBehaviourAndFallBackToTheCurrentBehaviour()
        {
            var settings = new StubGeneratorSettings { CallBase = true };
            // Neither stub is given a delegate here, and StubMxGraph still produces the same
            // output as Real.
            Assert.Equal(Real, new StubMxGraph().GenerateGraph(Process, settings));
            // A new stub's InstanceBehavior is the very object held in StubBehaviors.Current, and
            // its InstanceObserver starts out null.
            Assert.Same(StubBehaviors.Current, new StubGenerator(new WorkflowRuntime()).InstanceBehavior);
            Assert.Null(settings.InstanceObserver);
        }

        [Fact]
        public void ShimsDetourOneInstanceAllInstancesAndTheHelpersUntilTheContextEnds()
        {
            var shimmed = new MxGraph();
            var other = new MxGraph();
            // The detours hold only while the context lives. After it is disposed, both instances
            // give Real again.
            using (ShimsContext.Create())
            {
                new ShimMxGraph(shimmed).GenerateGraphProcessDefinitionGeneratorSettings = (p, s) => "one instance";
                Assert.Equal("one instance", shimmed.GenerateGraph(Process, Settings));
                // The per-instance shim touches only shimmed. The other instance keeps its real
                // output.
                Assert.Equal(Real, other.GenerateGraph(Process, Settings));

                // Shimming this static helper changes both the box ids and the edge targets. For
                // the activity Review both become "box_Review", which shows that edges use the
                // same helper as boxes.
                ShimMxGraph.FormedActivityIdString = name => "box_" + name;
                var output = other.GenerateGraph(Process, Settings);
                Assert.Contains("id=\"box_Review\"", output);
                Assert.Contains("target=\"box_Review\"", output);

                ShimMxGraph.AllInstances.GenerateGraphProcessDefinitionGeneratorSettings = (graph, p, s) => "every instance";
                Assert.Equal("every instance", other.GenerateGraph(Process, Settings));
                // The all-instances detour applies to other, but shimmed keeps its own
                // per-instance detour.
                Assert.Equal("one instance", shimmed.GenerateGraph(Process, Settings));
            }
            Assert.Equal(Real, shimmed.GenerateGraph(Process, Settings));
            Assert.Equal(Real, other.GenerateGraph(Process, Settings));
        }

        [Fact]
        public void ShimsBindConstructorsAndBehaviours()
        {
            using (ShimsContext.Create())
            {
                // Bind routes the new shim's instance through the stub's IGraph delegate.
                var shim = new ShimMxGraph().Bind(new StubIGraph { GenerateGraphProcessDefinitionGeneratorSettings = (p, s) => "bound" });
                Assert.Equal("bound", shim.Instance.GenerateGraph(Process, Settings));

                var built = new List<MxGraph>();
                // The constructor shim receives each MxGraph as it is built. Single shows that
                // exactly one was built.
                ShimMxGraph.Constructor = graph => built.Add(graph);
                var made = new MxGraph();
                Assert.Same(made, Assert.Single(built));

                // BehaveAsNotImplemented makes members without a detour throw. BehaveAsCurrent
                // brings back the real code.
                ShimMxGraph.BehaveAsNotImplemented();
                Assert.Throws<NotImplementedException>(() => made.GenerateGraph(Process, Settings));
                ShimMxGraph.BehaveAsCurrent();
                Assert.Equal(Real, made.GenerateGraph(Process, Settings));

                // This shim takes an ActivityDefinition and its result becomes the swimlane label,
                // so Review's lane reads "L-Review".
                ShimMxGraph._GenerateGraphb__3ActivityDefinition = a => "L-" + a.State;
                Assert.Contains("<Swimlane label=\"L-Review\"", made.GenerateGraph(Process, Settings));
            }
            // Outside a ShimsContext, assigning any shim throws InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => ShimMxGraph.FormedStateIdString = name => name);
        }
    }
}
