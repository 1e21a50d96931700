/*
 * Accepts files dropped onto the Chromium view by watching the mouse instead of waiting for a drop
 * callback. On drag enter it filters the dragged files. If any remain, a background task polls the
 * mouse buttons every 100 ms, for at most 200 checks. When the buttons are released, it switches
 * to the window's dispatcher and gives the files to the acceptor, but only if the cursor lies
 * inside the window's placement rectangle. A shared flag lets only one polling loop run at a time.
 */
using CefSharp;
using CefSharp.Enums;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Native;
using DeepL.ViewModels.MainWindow;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;

namespace DeepL.Views.Translator
{
    public class WebViewDragHandler : IDragHandler
    {
        static readonly int dropCheckIntervalMillis = 100;
        /// <summary>
        /// 100 × 200 = 20000 ms of delays. If the button is still held after the 200th check, the
        /// drop is dropped without a log entry.
        /// </summary>
        static readonly int maxDropCheckMillis = dropCheckIntervalMillis * 200;
        static readonly MouseButtons dragMouseButton = MouseButtons.Left;

        private readonly Window window;
        /// <summary>
        /// Taken once at construction, and a new handler is built per window each time the view
        /// loads.
        /// </summary>
        private readonly nint windowHandle;
        private readonly IFileDropAcceptor fileDropAcceptor;
        private readonly ILogger logger;

        private readonly INativeMethods nativeMethods;
        /// <summary>
        /// 0 while idle and 1 while a polling loop runs. It is set by CompareExchange and reset in
        /// finally.
        /// </summary>
        private int waitingForDrop;

        public WebViewDragHandler(Window window, IFileDropAcceptor fileDropAcceptor, INativeMethods nativeMethods, ILogger logger)
        {
            this.window = window;
            this.nativeMethods = nativeMethods;
            this.windowHandle = new WindowInteropHelper(this.window).Handle;
            this.fileDropAcceptor = fileDropAcceptor;
            this.logger = logger;
        }

        public bool OnDragEnter(IWebBrowser chromiumWebBrowser, IBrowser browser, IDragData dragData, DragOperationsMask mask)
        {
            // Materialized once so the filter is not re-run by Any and the later drop.
            var files = fileDropAcceptor.SelectFilesToAccept(dragData.FileNames).ToArray();
            if (files.Any())
            {
                WaitForDropAsync(files);
            }
            // Returns true even when no files are accepted, which in CefSharp cancels the
            // browser's own handling of the drag.
            return true;
        }

        private void WaitForDropAsync(string[] files)
        {
            // Fire-and-forget: the task is discarded, and its failures reach only the catch below.
            _ = Task.Run(async () =>
            {
                // The flag, checked and set in one step, keeps repeated drag-enter events from
                // starting more polling loops. Polling starts only while the left button is held.
                if (Control.MouseButtons == dragMouseButton && Interlocked.CompareExchange(ref waitingForDrop, 1, 0) == 0)
                {
                    try
                    {
                        // Checks fall at 0, 100, …, 19900 ms of accumulated delay, so there are
                        // 200 checks.
                        for (int elapsedDropCheck = 0; elapsedDropCheck < maxDropCheckMillis; elapsedDropCheck += dropCheckIntervalMillis)
                        {
                            // None means every button is up, so the drop fires on full release.
                            if (Control.MouseButtons == MouseButtons.None)
                            {
                                window.Dispatcher.Invoke(() => DoDrop(files));
                                break;
                            }
                            await Task.Delay(dropCheckIntervalMillis);
                        }
                    }
                    catch (Exception e)
                    {
                        logger.Error("Could not drop files: {Exception}", e);
                    }
                    finally
                    {
                        // Cleared on every exit path so the next drag enter can start a new loop.
                        waitingForDrop = 0;
                    }
                }
            });
        }

        private void DoDrop(string[] files)
        {
            // A release outside the window, for example over another application, accepts nothing.
            if (IsMouseInsideWindow())
            {
                fileDropAcceptor.AcceptDrop(files);
            }
        }

        private bool IsMouseInsideWindow()
        {
            WindowPlacement? GetWindowPlacement()
            {
                // Null when the native call reports failure.
                return nativeMethods.GetWindowPlacement(windowHandle, out WindowPlacement windowPlacement) ? windowPlacement : null;
            }

            WindowPlacement? windowPlacement = GetWindowPlacement();
            if (windowPlacement != null)
            {
                System.Drawing.Point mousePosition = Control.MousePosition;
                var position = windowPlacement.Value.Position;
                // Bounds are inclusive on both sides. With X 100 and Width 800, cursor X values
                // from 100 to 900 count as inside.
                return mousePosition.X >= position.X && mousePosition.X <= position.X + position.Width &&
                       mousePosition.Y >= position.Y && mousePosition.Y <= position.Y + position.Height;
            }
            else
            {
                // An unknown placement counts as outside, so nothing is dropped.
                return false;
            }
        }

        /// <summary>
        /// Draggable regions reported by the page are ignored.
        /// </summary>
        public void OnDraggableRegionsChanged(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IList<DraggableRegion> regions)
        {
        }
    }
}
