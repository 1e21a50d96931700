/*
 * Checks through a real Serilog file sink that Logger.Warning puts the exception's text into the
 * template's placeholder, at warning level.
 */
using DeepL.Utilities.Logging;
using DeepL.Views.Translator;
using Serilog;
using System.IO;
using Xunit;

namespace Translator.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void TheExceptionFillsTheTemplatePlaceholder()
        {
            var path = Path.GetTempFileName();
            var exception = BrowserLoadException.CreateFromCefError("https://localhost/", 404);
            using (var serilogLogger = new LoggerConfiguration().WriteTo.File(path).CreateLogger())
            {
                new Logger(serilogLogger).Warning("non-success Client Side StatusCode: {Details}", exception);
            }
            // The file is read only after the using block, because disposing the Serilog logger
            // flushes and closes it.
            var text = File.ReadAllText(path);
            File.Delete(path);

            Assert.Contains($"[WRN] non-success Client Side StatusCode: {exception}", text);
        }
    }
}
