/*
 * Logs info text, and logs warnings and errors as a template plus an exception.
 */
using System;

namespace DeepL.Utilities.Logging
{
    public interface ILogger
    {
        void Info(string message);

        void Warning(string messageTemplate, Exception exception);

        void Error(string messageTemplate, Exception exception);
    }
}
