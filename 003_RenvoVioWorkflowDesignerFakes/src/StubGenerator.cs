namespace RenvoVio.Workflow.Designer.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using RenvoVio.Workflow.Core.Runtime;
    
    
    /// <summary>
    /// Stub type of RenvoVio.Workflow.Designer.Generator
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::RenvoVio.Workflow.Designer.Generator))]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Stub of Generator")]
    public class StubGenerator : Generator, IStub<Generator>, IStubObservable, IPartialStub, IStub
    {
        
        private bool ___callBase;
        
        private IStubBehavior ___instanceBehavior;
        
        private IStubObserver ___instanceObserver;
        
        /// <summary>
        /// Initializes the stub.
        /// </summary>
        /// <param name="wfRuntime">WorkflowRuntime passed to the base constructor</param>
        public StubGenerator(WorkflowRuntime wfRuntime) : 
                base(wfRuntime)
        {
            // The base constructor has already run with wfRuntime by this point. InitializeStub is
            // empty, so construction does nothing beyond the base class.
            this.InitializeStub();
        }
        
        /// <summary>
        /// Gets or sets whether the instance should call the base class.
        /// </summary>
        public bool CallBase
        {
            get
            {
                // Stored per instance and defaults to false.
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
                // When no behavior has been set, this falls back to the session's current stub
                // behavior, so a new stub follows the global default.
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
                // When no observer has been set, this falls back to the session's current
                // observer, and that one may be null.
                return StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set
            {
                this.___instanceObserver = value;
            }
        }
    }
}
