// Stand-in for the Fakes runtime's shim types. A detour is real: the shimmed method is patched
// through Lib.Harmony so that it calls the registered delegate instead of its own code.
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace Microsoft.QualityTools.Testing.Fakes.Shims
{
    /// <summary>What a shimmed type's member without a detour does.</summary>
    public interface IShimBehavior
    {
        /// <summary>True to run the member's own code; a behaviour may also throw.</summary>
        bool RunOriginal(MethodBase method);
    }

    public static class ShimBehaviors
    {
        public static readonly IShimBehavior Fallthrough = new FallthroughBehavior();

        public static readonly IShimBehavior NotImplemented = new NotImplementedBehavior();

        /// <summary>Follows whatever Current is when the member is called.</summary>
        public static readonly IShimBehavior CurrentProxy = new CurrentProxyBehavior();

        public static IShimBehavior Current { get; set; } = Fallthrough;

        public static void AttachToType(Type type, IShimBehavior behavior)
        {
            ShimRuntime.AttachBehavior(type, behavior);
        }

        private sealed class FallthroughBehavior : IShimBehavior
        {
            public bool RunOriginal(MethodBase method) => true;
        }

        private sealed class NotImplementedBehavior : IShimBehavior
        {
            public bool RunOriginal(MethodBase method)
            {
                throw new NotImplementedException(method.DeclaringType.Name + "." + method.Name + " has no shim.");
            }
        }

        private sealed class CurrentProxyBehavior : IShimBehavior
        {
            public bool RunOriginal(MethodBase method) => Current.RunOriginal(method);
        }
    }

    public abstract class ShimBase<T>
    {
        /// <summary>A shim of a new instance made without running a constructor.</summary>
        protected ShimBase() : this((T)FormatterServices.GetUninitializedObject(typeof(T)))
        {
        }

        protected ShimBase(T instance)
        {
            Instance = instance;
        }

        public T Instance { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ShimClassAttribute : Attribute
    {
        public ShimClassAttribute(Type shimmedType)
        {
            ShimmedType = shimmedType;
        }

        public Type ShimmedType { get; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ShimMethodAttribute : Attribute
    {
        public ShimMethodAttribute(string name, int flags)
        {
            Name = name;
            Flags = flags;
        }

        public string Name { get; }

        public int Flags { get; }
    }
}
