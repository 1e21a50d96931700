/*
 * Wires the translator by hand and runs it: Serilog writes Translator.log in the temp folder, the
 * first argument gives the address, and WebView gets each helper or a factory for one, inside a
 * Grid in a plain Window. The view, the bridge and the keyboard handler share one web view model.
 */
using CefSharp.Handler;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Native;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Url;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.Translator;
using DeepL.ViewModels.Translator.Browser;
using DeepL.Views.Translator;
using DeepL.Views.Ui.Controls;
using Serilog;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace DeepL
{
    public static class Program
    {
        /// <summary>
        /// WPF needs a single-threaded apartment on its UI thread.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            var application = new Application();
            using (var serilogLogger = new LoggerConfiguration().WriteTo.File(Path.Combine(Path.GetTempPath(), "Translator.log")).CreateLogger())
            {
                var logger = new Logger(serilogLogger);
                // Without an argument, args[0] throws, and a relative address makes Url throw;
                // both happen before any window exists.
                var webViewViewModel = new WebViewViewModel(new Url(args[0]));
                var mainWindowViewModel = new MainWindowViewModel();
                var nativeMethods = new NativeMethods();
                using (var webView = new WebView(
                    webViewViewModel,
                    new JavascriptBridge(webViewViewModel),
                    new DeepLRequestHandler(),
                    new DeepLDownloadHandler(),
                    logger,
                    new LogTimestamps(logger),
                    new BrowserStatusFactory(),
                    control => new ControlResizer(control),
                    window => new WebViewDragHandler(window, mainWindowViewModel, nativeMethods, logger),
                    _ => new FocusHandler(),
                    new WebViewKeyboardHandler(webViewViewModel),
                    new MainSchedulerProvider()))
                {
                    var panel = new Grid();
                    panel.Children.Add(webView);
                    webView.SetContainer(panel);
                    // Run returns once the application shuts down; the web view is then disposed
                    // before the logger, whose disposal flushes the log file.
                    application.Run(new Window { Content = panel });
                }
            }
        }
    }
}
