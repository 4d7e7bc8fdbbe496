// Stand-in for the Fakes runtime's stub types: the interfaces the generated stubs implement,
// and the behaviours and observers they fall back to.
using System;

namespace Microsoft.QualityTools.Testing.Fakes.Stubs
{
    public interface IStub
    {
        IStubBehavior InstanceBehavior { get; set; }
    }

    public interface IStub<T> : IStub
    {
    }

    public interface IStubObservable
    {
        IStubObserver InstanceObserver { get; set; }
    }

    public interface IPartialStub
    {
        bool CallBase { get; set; }
    }

    /// <summary>What a stub member without a delegate returns.</summary>
    public interface IStubBehavior
    {
        TResult Result<TStub, TResult>(TStub target, string name) where TStub : IStub;
    }

    /// <summary>Is told of each call to a stub member.</summary>
    public interface IStubObserver
    {
        void Enter(Type stubbedType, Delegate stubCall, params object[] args);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StubClassAttribute : Attribute
    {
        public StubClassAttribute(Type stubbedType)
        {
            StubbedType = stubbedType;
        }

        public Type StubbedType { get; }
    }

    public static class StubBehaviors
    {
        public static readonly IStubBehavior DefaultValue = new DefaultValueBehavior();

        public static readonly IStubBehavior NotImplemented = new NotImplementedBehavior();

        public static IStubBehavior Current { get; set; } = NotImplemented;

        public static IStubBehavior GetValueOrCurrent(IStubBehavior behavior)
        {
            return behavior ?? Current;
        }

        private sealed class DefaultValueBehavior : IStubBehavior
        {
            public TResult Result<TStub, TResult>(TStub target, string name) where TStub : IStub
            {
                return default(TResult);
            }
        }

        private sealed class NotImplementedBehavior : IStubBehavior
        {
            public TResult Result<TStub, TResult>(TStub target, string name) where TStub : IStub
            {
                // The Fakes runtime's not-implemented behaviour throws its own
                // StubNotImplementedException. This stub instead throws a plain
                // NotImplementedException naming the member.
                throw new NotImplementedException(name + " has no stub delegate.");
            }
        }
    }

    public static class StubObservers
    {
        public static IStubObserver Current { get; set; }

        public static IStubObserver GetValueOrCurrent(IStubObserver observer)
        {
            return observer ?? Current;
        }
    }

    public abstract class StubBase<T> : IStub<T>, IStubObservable
    {
        private IStubBehavior _instanceBehavior;
        private IStubObserver _instanceObserver;

        public IStubBehavior InstanceBehavior
        {
            get { return StubBehaviors.GetValueOrCurrent(_instanceBehavior); }
            set { _instanceBehavior = value; }
        }

        public IStubObserver InstanceObserver
        {
            get { return StubObservers.GetValueOrCurrent(_instanceObserver); }
            set { _instanceObserver = value; }
        }
    }
}
