/*
 * Logs each message with the milliseconds since this object was made, because the stopwatch starts
 * with it; "Ready" logged 1500 ms in reads "Ready after 1500 ms".
 */
using System.Diagnostics;

namespace DeepL.Utilities.Logging
{
    public class LogTimestamps : ILogTimestamps
    {
        private readonly ILogger logger;
        private readonly Stopwatch stopwatch = Stopwatch.StartNew();

        public LogTimestamps(ILogger logger)
        {
            this.logger = logger;
        }

        public void LogTimestamp(string message)
        {
            logger.Info($"{message} after {stopwatch.ElapsedMilliseconds} ms");
        }
    }
}
