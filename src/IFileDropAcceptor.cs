/*
 * Filters dropped file names, then takes the chosen files as one drop.
 */
using System.Collections.Generic;

namespace DeepL.ViewModels.MainWindow
{
    public interface IFileDropAcceptor
    {
        IEnumerable<string> SelectFilesToAccept(IEnumerable<string> fileNames);

        void AcceptDrop(string[] files);
    }
}
