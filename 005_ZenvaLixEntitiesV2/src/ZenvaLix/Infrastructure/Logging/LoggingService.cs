using System.Diagnostics;

namespace ZenvaLix.Infrastructure.Logging
{
    /// <summary>
    /// Writes log messages to the trace listeners.
    /// </summary>
    public class LoggingService : ILoggingService
    {
        public void Log<T>(string message)
        {
            Trace.WriteLine(typeof(T).Name + ": " + message);
        }
    }
}
