namespace ZenvaLix.Infrastructure.Logging
{
    /// <summary>
    /// Writes messages to the log, by the type that sends them.
    /// </summary>
    public interface ILoggingService
    {
        void Log<T>(string message);
    }
}
