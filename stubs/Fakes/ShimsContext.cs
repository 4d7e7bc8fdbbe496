// Stand-in for the Fakes runtime's shims context: shims can be set only while one is open, and
// disposing it removes every detour, so the shimmed types run their own code again.
using System;
using Microsoft.QualityTools.Testing.Fakes.Shims;

namespace Microsoft.QualityTools.Testing.Fakes
{
    public sealed class ShimsContext : IDisposable
    {
        private ShimsContext()
        {
        }

        public static IDisposable Create()
        {
            ShimRuntime.Open();
            return new ShimsContext();
        }

        public void Dispose()
        {
            ShimRuntime.Close();
        }
    }
}
