namespace RenvoVio.Workflow.Designer.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    
    
    /// <summary>
    /// Stub type of RenvoVio.Workflow.Designer.GeneratorSettings
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::RenvoVio.Workflow.Designer.GeneratorSettings))]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Stub of GeneratorSettings")]
    public class StubGeneratorSettings : GeneratorSettings, IStub<GeneratorSettings>, IStubObservable, IPartialStub, IStub
    {
        
        private bool ___callBase;
        
        private IStubBehavior ___instanceBehavior;
        
        private IStubObserver ___instanceObserver;
        
        /// <summary>
        /// Initializes the stub.
        /// </summary>
        public StubGeneratorSettings()
        {
            // Nothing to set up beyond the base constructor, because InitializeStub is empty.
            this.InitializeStub();
        }
        
        /// <summary>
        /// Gets or sets whether the instance should call the base class.
        /// </summary>
        public bool CallBase
        {
            get
            {
                // Per-instance flag, false unless a test sets it.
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
                // A null field falls back to the session's current behavior. The getter therefore
                // reflects global changes until a value is assigned here.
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
                // A null field falls back to the session's current observer. Assigning null
                // restores that fallback.
                return StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set
            {
                this.___instanceObserver = value;
            }
        }
    }
}
