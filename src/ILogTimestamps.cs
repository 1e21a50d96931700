/*
 * Logs a message with a time; LogTimestamps adds the milliseconds since its creation.
 */
namespace DeepL.Utilities.Logging
{
    public interface ILogTimestamps
    {
        void LogTimestamp(string message);
    }
}
