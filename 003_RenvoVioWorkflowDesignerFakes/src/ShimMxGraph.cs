namespace RenvoVio.Workflow.Designer.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    using RenvoVio.Workflow.Core.Model;
    using System;
    
    
    /// <summary>
    /// Shim (detours) type RenvoVio.Workflow.Designer.MxGraph
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::RenvoVio.Workflow.Designer.MxGraph))]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Shim of MxGraph")]
    public class ShimMxGraph : ShimBase<MxGraph>
    {
        /// <summary>
        /// Default constructor, initializes a shim instance using a runtime type.
        /// </summary>
        public ShimMxGraph()
        {
        }
        
        /// <summary>
        /// Constructor, initializes a shim instance using a specific instance.
        /// </summary>
        /// <param name="instance">Instance object</param>
        public ShimMxGraph(MxGraph instance) : 
                base(instance)
        {
        }
        
        /// <summary>
        /// Configures shims to behave as defined in the current session.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            // Attaches a proxy to the session's current behavior, so MxGraph members without a
            // detour follow whatever ShimBehaviors.Current is when they are called.
            ShimMxGraph.Behavior = ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>
        /// Configures shims to be in their default behavior state.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            // After this, calling an MxGraph member with no detour set throws instead of running
            // the real code.
            ShimMxGraph.Behavior = ShimBehaviors.NotImplemented;
        }
        
        /// <summary>
        /// Gets or sets the instance behavior.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            // Write-only. A test can replace the behavior but cannot read it back. It applies to
            // the type, so every MxGraph instance is affected.
            set
            {
                ShimBehaviors.AttachToType(typeof(MxGraph), value);
            }
        }
        
        /// <summary>
        /// Binds the members of an interface to this shim.
        /// </summary>
        /// <param name="target">Interface instance to bind.</param>
        /// <returns>Returns the binded shim instance.</returns>
        public ShimMxGraph Bind(IGraph target)
        {
            // Fails here with the argument name, rather than somewhere inside ShimRuntime.
            if ((target == null))
            {
                throw new global::System.ArgumentNullException("target");
            }
            // Routes the IGraph members of this shimmed instance to target. Returns this so that
            // setups can be chained.
            ShimRuntime.Bind<MxGraph, ShimMxGraph, IGraph>(this, target);
            return this;
        }
        
        /// <summary>
        /// Sets the implementation of the constructor of type RenvoVio.Workflow.Designer.MxGraph.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<MxGraph> Constructor
        {
            [ShimMethodAttribute(".ctor", 20)]
            set
            {
                // A null instance and an empty Type array select the parameterless constructor for
                // every MxGraph. The delegate receives each newly built object.
                ShimRuntime.SetShimPublicInstance(value, typeof(MxGraph), null, ".ctor", typeof(void), new Type[0]);
            }
        }
        
        /// <summary>
        /// Sets the static implementation of FormedActivityId(string) method.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, string> FormedActivityIdString
        {
            [ShimMethodAttribute("FormedActivityId", 40)]
            set
            {
                // FormedActivityId is non-public and static, so tests can replace it only through
                // this setter. The method is found by name, return type and exact parameter types,
                // so a change to its signature means the detour no longer matches.
                ShimRuntime.SetShimNonPublicStatic(value, typeof(MxGraph), "FormedActivityId", typeof(string), new Type[] {
                            typeof(string)});
            }
        }
        
        /// <summary>
        /// Sets the static implementation of FormedActivity(string, string, bool, bool, int, int) method.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, string, bool, bool, int, int, string> FormedActivityStringStringBooleanBooleanInt32Int32
        {
            [ShimMethodAttribute("FormedActivity", 40)]
            set
            {
                // The Type array must list string, string, bool, bool, int, int in the same order
                // as the Func's type arguments. If the order differs, the lookup finds no method.
                ShimRuntime.SetShimNonPublicStatic(value, typeof(MxGraph), "FormedActivity", typeof(string), new Type[] {
                            typeof(string),
                            typeof(string),
                            typeof(bool),
                            typeof(bool),
                            typeof(int),
                            typeof(int)});
            }
        }
        
        /// <summary>
        /// Sets the static implementation of FormedStateId(string) method.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, string> FormedStateIdString
        {
            [ShimMethodAttribute("FormedStateId", 40)]
            set
            {
                // Same lookup rule as FormedActivityId: the name, the string return type and the
                // single string parameter must all match.
                ShimRuntime.SetShimNonPublicStatic(value, typeof(MxGraph), "FormedStateId", typeof(string), new Type[] {
                            typeof(string)});
            }
        }
        
        /// <summary>
        /// Sets the static implementation of FormedState(string, string, string, int, int) method.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, string, string, int, int, string> FormedStateStringStringStringInt32Int32
        {
            [ShimMethodAttribute("FormedState", 40)]
            set
            {
                // The order here is three strings and then two ints, the same as the Func's
                // arguments.
                ShimRuntime.SetShimNonPublicStatic(value, typeof(MxGraph), "FormedState", typeof(string), new Type[] {
                            typeof(string),
                            typeof(string),
                            typeof(string),
                            typeof(int),
                            typeof(int)});
            }
        }
        
        /// <summary>
        /// Sets the static implementation of FormedTransition(GeneratorSettings, string, string, string, string) method.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<GeneratorSettings, string, string, string, string, string> FormedTransitionGeneratorSettingsStringStringStringString
        {
            [ShimMethodAttribute("FormedTransition", 40)]
            set
            {
                // GeneratorSettings comes first in both the Func and the Type array. If either one
                // is reordered, the two no longer line up.
                ShimRuntime.SetShimNonPublicStatic(value, typeof(MxGraph), "FormedTransition", typeof(string), new Type[] {
                            typeof(GeneratorSettings),
                            typeof(string),
                            typeof(string),
                            typeof(string),
                            typeof(string)});
            }
        }
        
        /// <summary>
        /// Sets the static implementation of FormedTransitionId(string) method.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, string> FormedTransitionIdString
        {
            [ShimMethodAttribute("FormedTransitionId", 40)]
            set
            {
                // Matched by exact name and signature, just like the other Formed* setters.
                ShimRuntime.SetShimNonPublicStatic(value, typeof(MxGraph), "FormedTransitionId", typeof(string), new Type[] {
                            typeof(string)});
            }
        }
        
        /// <summary>
        /// Sets the instance implementation of GenerateGraph(ProcessDefinition, GeneratorSettings) method.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<ProcessDefinition, GeneratorSettings, string> GenerateGraphProcessDefinitionGeneratorSettings
        {
            [ShimMethodAttribute("GenerateGraph", 20)]
            set
            {
                // Uncurrify adapts the delegate, which has no instance argument, into one that
                // takes MxGraph first. Passing this.Instance limits the detour to the object this
                // shim was built for.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<MxGraph, ProcessDefinition, GeneratorSettings, string>(value), typeof(MxGraph), this.Instance, "GenerateGraph", typeof(string), new Type[] {
                            typeof(ProcessDefinition),
                            typeof(GeneratorSettings)});
            }
        }
        
        /// <summary>
        /// Sets the static implementation of &lt;GenerateGraph&gt;b__0(ActivityDefinition) method.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<ActivityDefinition, bool> _GenerateGraphb__0ActivityDefinition
        {
            [ShimMethodAttribute("<GenerateGraph>b__0", 40)]
            set
            {
                // Found under this name, else as the same lambda under today's compiler's name on
                // the nested <>c class. Parameter and return types must match exactly.
                ShimRuntime.SetShimNonPublicStatic(value, typeof(MxGraph), "<GenerateGraph>b__0", typeof(bool), new Type[] {
                            typeof(ActivityDefinition)});
            }
        }
        
        /// <summary>
        /// Sets the static implementation of &lt;GenerateGraph&gt;b__1(ActivityDefinition) method.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<ActivityDefinition, bool> _GenerateGraphb__1ActivityDefinition
        {
            [ShimMethodAttribute("<GenerateGraph>b__1", 40)]
            set
            {
                // Found as for b__0, with the ActivityDefinition parameter matched exactly.
                ShimRuntime.SetShimNonPublicStatic(value, typeof(MxGraph), "<GenerateGraph>b__1", typeof(bool), new Type[] {
                            typeof(ActivityDefinition)});
            }
        }
        
        /// <summary>
        /// Sets the static implementation of &lt;GenerateGraph&gt;b__2(ActivityDefinition) method.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<ActivityDefinition, string> _GenerateGraphb__2ActivityDefinition
        {
            [ShimMethodAttribute("<GenerateGraph>b__2", 40)]
            set
            {
                // Found as for b__0. This one returns string, not bool, and the return type is
                // part of the lookup.
                ShimRuntime.SetShimNonPublicStatic(value, typeof(MxGraph), "<GenerateGraph>b__2", typeof(string), new Type[] {
                            typeof(ActivityDefinition)});
            }
        }
        
        /// <summary>
        /// Sets the static implementation of &lt;GenerateGraph&gt;b__3(ActivityDefinition) method.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<ActivityDefinition, string> _GenerateGraphb__3ActivityDefinition
        {
            [ShimMethodAttribute("<GenerateGraph>b__3", 40)]
            set
            {
                // Found as for b__0, with a string return type.
                ShimRuntime.SetShimNonPublicStatic(value, typeof(MxGraph), "<GenerateGraph>b__3", typeof(string), new Type[] {
                            typeof(ActivityDefinition)});
            }
        }
        
        /// <summary>
        /// Provides shims of instance members for all instances.
        /// </summary>
        public static class AllInstances
        {
            /// <summary>
            /// Sets the instance implementation of GenerateGraph(ProcessDefinition, GeneratorSettings) for all instances of type RenvoVio.Workflow.Designer.MxGraph.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<MxGraph, ProcessDefinition, GeneratorSettings, string> GenerateGraphProcessDefinitionGeneratorSettings
            {
                [ShimMethodAttribute("GenerateGraph", 20)]
                set
                {
                    // A null instance applies the detour to every MxGraph. The delegate gets the
                    // instance as its first argument, so no Uncurrify is needed here.
                    ShimRuntime.SetShimPublicInstance(value, typeof(MxGraph), null, "GenerateGraph", typeof(string), new Type[] {
                                typeof(ProcessDefinition),
                                typeof(GeneratorSettings)});
                }
            }
        }
    }
}
