namespace RenvoVio.Workflow.Designer.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using RenvoVio.Workflow.Core.Model;
    
    
    /// <summary>
    /// Stub type of RenvoVio.Workflow.Designer.MxGraph
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::RenvoVio.Workflow.Designer.MxGraph))]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Stub of MxGraph")]
    public class StubMxGraph : MxGraph, IStub<MxGraph>, IStubObservable, IPartialStub, IStub
    {
        
        private bool ___callBase;
        
        private IStubBehavior ___instanceBehavior;
        
        private IStubObserver ___instanceObserver;
        
        /// <summary>
        /// Initializes the stub.
        /// </summary>
        public StubMxGraph()
        {
            // Only the base MxGraph constructor does any work here, because InitializeStub is
            // empty.
            this.InitializeStub();
        }
        
        /// <summary>
        /// Gets or sets whether the instance should call the base class.
        /// </summary>
        public bool CallBase
        {
            get
            {
                // Per-instance flag, false until a test assigns it.
                return this.___callBase;
            }
            set
            {
                this.___callBase = value;
            }
        }
        
        private void InitializeStub()
        {
        }
        
        /// <summary>
        /// Gets or sets the instance behavior.
        /// </summary>
        public IStubBehavior InstanceBehavior
        {
            get
            {
                // Falls back to the session's current behavior while no per-instance value is set.
                return StubBehaviors.GetValueOrCurrent(this.___instanceBehavior);
            }
            set
            {
                this.___instanceBehavior = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the instance observer.
        /// </summary>
        public IStubObserver InstanceObserver
        {
            get
            {
                // Falls back to the session's current observer while no per-instance value is set.
                // The result can be null.
                return StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set
            {
                this.___instanceObserver = value;
            }
        }
    }
}
