/*
 * An exception for a failed page load; its factory builds the message from the address and status
 * code.
 */
using System;

namespace DeepL.Views.Translator
{
    public class BrowserLoadException : Exception
    {
        public BrowserLoadException(string message) : base(message)
        {
        }

        public static BrowserLoadException CreateFromCefError(string url, int statusCode)
        {
            return new BrowserLoadException($"Loading {url} failed with status code {statusCode}");
        }
    }
}
