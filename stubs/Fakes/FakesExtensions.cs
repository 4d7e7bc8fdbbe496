// Stand-in for the Fakes runtime's delegate helpers.
namespace Microsoft.QualityTools.Testing.Fakes
{
    public static class FakesExtensions
    {
        /// <summary>
        /// Turns a delegate without an instance argument into one that takes the instance first
        /// and ignores it.
        /// </summary>
        public static FakesDelegates.Func<TInstance, T1, T2, TResult> Uncurrify<TInstance, T1, T2, TResult>(FakesDelegates.Func<T1, T2, TResult> func)
        {
            if (func == null)
            {
                return null;
            }
            return (instance, arg1, arg2) => func(arg1, arg2);
        }
    }
}
