/*
 * Checks that drop filtering keeps an existing file and drops both a folder and a missing name,
 * using a fresh temp folder.
 */
using DeepL.ViewModels.MainWindow;
using System.IO;
using Xunit;

namespace Translator.Tests
{
    public class MainWindowViewModelTests
    {
        [Fact]
        public void OnlyExistingFilesAreAcceptedForADrop()
        {
            // A random name keeps runs from sharing a folder; the finally block deletes it and its
            // file even when the assertion fails.
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            var file = Path.Combine(folder, "text.txt");
            File.WriteAllText(file, "text");
            try
            {
                var selected = new MainWindowViewModel().SelectFilesToAccept(new[] { file, folder, Path.Combine(folder, "missing.txt") });

                Assert.Equal(new[] { file }, selected);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
