/*
 * Writes tagged messages with format arguments, behind a switch that turns logging on or off.
 */
namespace QuasaDex.Misc.Core.Logging
{
    public interface IQuasaDexLoggingService
    {
        bool LoggingEnabled { get; set; }

        void Log(string tag, string message, params object[] args);
    }
}
