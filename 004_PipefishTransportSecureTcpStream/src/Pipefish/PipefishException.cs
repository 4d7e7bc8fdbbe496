using System;

namespace Pipefish
{
    /// <summary>
    /// A failure reported by a Pipefish server.
    /// </summary>
    public class PipefishException : Exception
    {
        public PipefishException(string message) : base(message)
        {
        }
    }
}
