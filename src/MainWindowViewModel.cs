/*
 * Screens file drops: SelectFilesToAccept keeps only existing files, and AcceptDrop passes the
 * array to ObserveDroppedFiles subscribers as one item.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Subjects;

namespace DeepL.ViewModels.MainWindow
{
    public class MainWindowViewModel : IFileDropAcceptor
    {
        private readonly Subject<string[]> droppedFiles = new Subject<string[]>();

        public IObservable<string[]> ObserveDroppedFiles => droppedFiles;

        /// <summary>
        /// The filter is lazy, so the files are checked each time the result is enumerated.
        /// </summary>
        public IEnumerable<string> SelectFilesToAccept(IEnumerable<string> fileNames)
        {
            // File.Exists is false for folders and for names that do not exist.
            return fileNames.Where(File.Exists);
        }

        public void AcceptDrop(string[] files)
        {
            droppedFiles.OnNext(files);
        }
    }
}
