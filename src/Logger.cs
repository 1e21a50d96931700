/*
 * Adapts a Serilog logger, passing each call's text on as the message template.
 */
using System;

namespace DeepL.Utilities.Logging
{
    public class Logger : ILogger
    {
        private readonly Serilog.ILogger logger;

        public Logger(Serilog.ILogger logger)
        {
            this.logger = logger;
        }

        public void Info(string message)
        {
            logger.Information(message);
        }

        public void Warning(string messageTemplate, Exception exception)
        {
            // This binds Serilog's template-and-value overload, so the exception fills the first
            // placeholder rather than the exception slot; Error does the same.
            logger.Warning(messageTemplate, exception);
        }

        public void Error(string messageTemplate, Exception exception)
        {
            logger.Error(messageTemplate, exception);
        }
    }
}
