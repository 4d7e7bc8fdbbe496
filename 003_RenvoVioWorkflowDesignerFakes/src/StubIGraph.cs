/*
 * Stands in for IGraph in tests: each GenerateGraph call is first reported to any observer, then
 * answered by the delegate a test assigned to the public field, and only when that field is null
 * by the stub's behavior. A test therefore controls the result by setting
 * GenerateGraphProcessDefinitionGeneratorSettings before the call.
 */
namespace RenvoVio.Workflow.Designer.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using RenvoVio.Workflow.Core.Model;
    using System;
    
    
    /// <summary>
    /// Stub type of RenvoVio.Workflow.Designer.IGraph
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::RenvoVio.Workflow.Designer.IGraph))]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Stub of IGraph")]
    public class StubIGraph : StubBase<IGraph>, IGraph
    {
        /// <summary>
        /// Sets the implementation of GenerateGraph(ProcessDefinition, GeneratorSettings) method.
        /// </summary>
        public FakesDelegates.Func<ProcessDefinition, GeneratorSettings, string> GenerateGraphProcessDefinitionGeneratorSettings;
        
        /// <summary>
        /// Initializes a new instance of the StubIGraph class.
        /// </summary>
        public StubIGraph()
        {
        }
        
        /// <summary>
        /// Calls the implementation of GenerateGraph(ProcessDefinition, GeneratorSettings) method.
        /// </summary>
        string IGraph.GenerateGraph(ProcessDefinition processDef, GeneratorSettings settings)
        {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null))
            {
                // The delegate points back at this same explicit member, so the observer learns
                // which method was entered along with both arguments.
                FakesDelegates.Func<ProcessDefinition, GeneratorSettings, string> @delegate = new FakesDelegates.Func<ProcessDefinition, GeneratorSettings, string>(((IGraph)this).GenerateGraph);
                observer.Enter(typeof(IGraph), @delegate, processDef, settings);
            }
            // Reading the field once into a local means the null check and the call use the same
            // delegate even if the field is reassigned meanwhile.
            FakesDelegates.Func<ProcessDefinition, GeneratorSettings, string> called = this.GenerateGraphProcessDefinitionGeneratorSettings;
            if ((called != null))
            {
                return called(processDef, settings);
            }
            IStubBehavior stubBehavior = ((IStub)this).InstanceBehavior;
            // With no delegate set, the behavior supplies the string, keyed by the member's full
            // name.
            return stubBehavior.Result<StubIGraph, string>(this, "RenvoVio.Workflow.Designer.IGraph.GenerateGraph");
        }
    }
}
