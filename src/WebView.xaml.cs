/*
 * Hosts a CefSharp WinForms Chromium browser inside this WPF control and keeps a BrowserStatus
 * dependency property in step with the browser's loads. The constructor builds the browser for the
 * view model's URL and sets a waiting status. It then binds the JavaScript bridge, attaches the
 * handlers and subscribes to refresh requests on the main scheduler. Load callbacks update the
 * status through Dispatcher.Invoke. A remembered main-frame HTTP code stops a repeated failure
 * with the same code from producing another error status or log entry. Refresh clears that code
 * and shows a waiting status before a cache-ignoring reload, and Dispose ends the refresh
 * subscription.
 */
using CefSharp;
using CefSharp.WinForms;
using DeepL.Utilities.Http;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Url;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Translator;
using DeepL.ViewModels.Translator.Browser;
using DeepL.Views.Ui.Controls;
using System;
using System.Net;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace DeepL.Views.Translator
{
    public partial class WebView : BrowserOwnerControlBase, IBrowserUI, IDisposable
    {

        /// <summary>
        /// Default is null. Only writes through the CLR setter below also raise the status-changed
        /// notification; a SetValue made elsewhere would not.
        /// </summary>
        public static readonly DependencyProperty BrowserStatusProperty = DependencyProperty.Register("BrowserStatus", typeof(BrowserStatus), typeof(WebView), new PropertyMetadata(null));

        /// <summary>
        /// Chromium preference turned off once the browser reports it is initialized.
        /// </summary>
        private const string browserSpellCheckingPreferenceName = "browser.enable_spellchecking";

        /// <summary>
        /// Log prefixes. The client and server ones get a structured Details value, and the unknown
        /// one gets the numeric code appended.
        /// </summary>
        private const string errorMessageClient = "non-success Client Side StatusCode";
        private const string errorMessageServer = "non-success Server Side StatusCode";
        private const string errorMessageUnknown = "non-success StatusCode: ";

        private readonly string browserUrlFullPath;
        private readonly ILogger logger;
        private readonly ILogTimestamps logTimestamps;
        private readonly IBrowserStatusFactory browserStatusFactory;
        private readonly IControlResizer controlResizer;
        private readonly IDisposable refreshSubscription;

        /// <summary>
        /// int.MinValue means no main-frame code has been recorded yet, so the first non-OK code
        /// after construction or Refresh always differs from it.
        /// </summary>
        private int browserHttpStatusCode = int.MinValue;

        public WebView(
            WebViewViewModel webViewViewModel,
            IJavascriptBridge javascriptBridge,
            DeepLRequestHandler requestHandler,
            DeepLDownloadHandler downloadHandler,
            ILogger logger,
            ILogTimestamps logTimestamps,
            IBrowserStatusFactory browserStatusFactory,
            Func<FrameworkElement, IControlResizer> controlResizerFactory,
            Func<Window, WebViewDragHandler> webViewDragHandlerFactory,
            Func<Window, IFocusHandler> webViewFocusHandlerFactory,
            WebViewKeyboardHandler webViewKeyboardHandler,
            IHaveMainScheduler mainScheduler,
            IResourceRequestHandlerFactory browserResourceRequestHandler = null,
            IRenderProcessMessageHandler renderProcessMessageHandler = null)
        {
            InitializeComponent();
            // Unlike Refresh, this command reloads without resetting the status or the remembered
            // code.
            ReloadCommand = new SimpleCommand(ReloadPage);
            DataContext = webViewViewModel;

            IUrl browserUrl = webViewViewModel.BrowserUrl;
            this.browserUrlFullPath = browserUrl.FullPathWithQuery;

            this.logger = logger;
            this.logTimestamps = logTimestamps;
            this.browserStatusFactory = browserStatusFactory;
            this.controlResizer = controlResizerFactory(this);

            // The WinForms browser fills the WindowsFormsHost and starts at the same full path
            // with query that is stored above.
            WebBrowserInner = new ChromiumWebBrowser(browserUrl.FullPathWithQuery)
            {
                Dock = DockStyle.Fill
            };
            WebViewHost.Child = WebBrowserInner;

            // Throws when no status factory was given, so a real instance always starts with a
            // waiting status for its URL.
            SetInitialBrowserAddressAndStatus(browserUrl);

            // Javascript bridge must externally be constructed BEFORE the browser.
            // Without the ordering, first browser access request is missed.
            // Javacript bridge sets browser reference in the ViewModel.
            javascriptBridge.BindToBrowser(this);

            // Both may be null, since the parameters default to null.
            WebBrowser.ResourceRequestHandlerFactory = browserResourceRequestHandler;
            WebBrowser.RenderProcessMessageHandler = renderProcessMessageHandler;

            WebBrowser.IsBrowserInitializedChanged += IsBrowserInitializedChanged;
            WebBrowser.LoadError += BrowserLoadedError;
            WebBrowser.FrameLoadEnd += BrowserFrameLoadEnd;

            WebBrowser.RequestHandler = requestHandler;
            WebBrowser.DownloadHandler = downloadHandler;

            WebBrowserInner.KeyboardHandler = webViewKeyboardHandler;

            // Refresh writes a dependency property, so it is observed on the main scheduler rather
            // than on the thread that raised the request.
            refreshSubscription = webViewViewModel.ObserveRefreshRequest.ObserveOn(mainScheduler.MainScheduler).Subscribe(_ => Refresh());

            // CEF requests focus handles only once on browser create, i.e. on first window switch.
            // This causes no drag werbview, or no keyboard handling.
            Loaded += (_, __) =>
            {
                var ownerWindow = Window.GetWindow(this);

                // Both handlers are built from the window found at load time and replaced each
                // time Loaded fires.
                WebBrowser.FocusHandler = webViewFocusHandlerFactory(ownerWindow);
                WebBrowserInner.DragHandler = webViewDragHandlerFactory(ownerWindow);
            };
        }

        public override BrowserStatus BrowserStatus
        {
            get => (BrowserStatus)GetValue(BrowserStatusProperty);
            set
            {
                SetValue(BrowserStatusProperty, value);
                // The notification is raised after the value is stored, so listeners read the new
                // status.
                RaiseBrowserStatusChanged();
            }
        }

        private ChromiumWebBrowser WebBrowserInner { get; set; }
        public override ChromiumWebBrowser WebBrowser => WebBrowserInner;
        public SimpleCommand ReloadCommand { get; }

        private void BrowserFrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            // Loads whose code equals the Aborted error code are ignored and leave the remembered
            // code untouched.
            if (e.HttpStatusCode == (int)CefErrorCode.Aborted)
            {
                return;
            }

            if (e.Frame.IsMain)
            {
                BrowserStatus browserStatus = null;
                // A success always yields an Active status for the configured path rather than
                // e.Url. For a main frame ending with 500, then 500, then 200: the first 500
                // differs from int.MinValue and gives an error status plus a log entry. The second
                // 500 matches and does nothing, and the 200 gives Active.
                if (e.HttpStatusCode == (int)HttpStatusCode.OK)
                {
                    browserStatus = browserStatusFactory?.CreateActive(browserUrlFullPath);
                }
                else if (browserHttpStatusCode != e.HttpStatusCode)
                {
                    // The details come from the status that is current before this one replaces
                    // it, read on the dispatcher thread like every dependency property.
                    browserStatus = browserStatusFactory?.CreateError(e.Url, Dispatcher.Invoke(() => BrowserStatus.ErrorDetails));
                    LogBrowserError(e.HttpStatusCode, e.Url);
                }
                // Recorded even when no status is created, so equality with the next load is
                // judged against the latest code.
                browserHttpStatusCode = e.HttpStatusCode;

                // Null when the code repeats or no factory exists, in which case the status is
                // left as it was.
                if (browserStatus != null)
                {
                    Dispatcher.Invoke(() => BrowserStatus = browserStatus);
                }
            }
        }

        /// <summary>
        /// Codes that match none of the three classifier checks are not logged. With message "x"
        /// and a client error, the template becomes "non-success Client Side StatusCode: x:
        /// {Details}", filled by an exception built from the URL and the code.
        /// </summary>
        private void LogBrowserError(int statusCode, string url, string message = null)
        {
            if (HttpStatusCodeClassifier.IsClientError(statusCode))
            {
                logger.Warning((message == null ? errorMessageClient : $"{errorMessageClient}: {message}") + ": {Details}", BrowserLoadException.CreateFromCefError(url, statusCode));
            }
            else if (HttpStatusCodeClassifier.IsServerError(statusCode))
            {
                logger.Warning((message == null ? errorMessageServer : $"{errorMessageServer}: {message}") + ": {Details}", BrowserLoadException.CreateFromCefError(url, statusCode));
            }
            else if (HttpStatusCodeClassifier.HasConnection(statusCode))
            {
                var details = errorMessageUnknown + statusCode;
                if (message != null)
                {
                    details += $": {message}";
                }
                // Logged at Info as plain text, with no exception attached.
                logger.Info(details);
            }
        }

        private void BrowserLoadedError(object sender, LoadErrorEventArgs e)
        {
            // Logs every load error, aborted ones included, and passes CEF's error text as the
            // message.
            LogBrowserError((int)e.ErrorCode, e.FailedUrl, e.ErrorText);
            if (e.ErrorCode != CefErrorCode.Aborted)
            {
                // The error status carries the failed URL and CEF's error text. Without a factory
                // this throws inside the dispatcher call.
                Dispatcher.Invoke(() => BrowserStatus = browserStatusFactory?.CreateError(e.FailedUrl, e.ErrorText) ?? throw new Exception("Design time"));
            }
        }

        /// <summary>
        /// Runs on every change of the initialized flag but acts only when it becomes true. Focus
        /// is requested after the preference task completes.
        /// </summary>
        private async void IsBrowserInitializedChanged(object sender, EventArgs e)
        {
            if (WebBrowser.IsBrowserInitialized)
            {
                logTimestamps.LogTimestamp("WebView: Browser is initialized");
                await SetBrowserPreferences();
                SetBrowserFocus();
            }
        }

        /// <summary>
        /// Because the remembered code is cleared first, a failure after the reload produces an
        /// error status even if it repeats the earlier code.
        /// </summary>
        public void Refresh()
        {
            ResetBrowserState();
            WebBrowser.Reload(true);
        }

        private void ResetBrowserState()
        {
            browserHttpStatusCode = int.MinValue;
            // The waiting status is created with an empty address here, unlike the initial one.
            BrowserStatus = browserStatusFactory?.CreateWaiting(string.Empty) ?? throw new Exception("Design time");
        }

        private void SetBrowserFocus()
        {
            // Skipped while the browser is not yet initialized or already has focus.
            if (WebBrowser.IsBrowserInitialized && !WebBrowser.Focused)
            {
                WebBrowser.Focus();
            }
        }

        private Task SetBrowserPreferences()
        {
            // Runs on CEF's UI thread through Cef.UIThreadTaskFactory. The error message returned
            // by SetPreference is discarded.
            return Cef.UIThreadTaskFactory.StartNew(() =>
            {
                var context = WebBrowser.GetBrowser().GetHost().RequestContext;
                context.SetPreference(browserSpellCheckingPreferenceName, false, out _);
            });
        }

        public void SetContainer(FrameworkElement container)
        {
            controlResizer?.SetContainer(container);
        }

        private void SetInitialBrowserAddressAndStatus(IUrl browserUrl)
        {
            BrowserStatus = browserStatusFactory?.CreateWaiting(browserUrl.FullPathWithQuery) ?? throw new Exception("Design time");
        }

        /// <summary>
        /// Reloads ignoring the cache, but keeps the remembered code, so a repeat of the same
        /// failure leaves the status unchanged.
        /// </summary>
        private void ReloadPage()
        {
            WebBrowser.Reload(true);
        }

        public void Dispose()
        {
            // Stops view-model refresh requests from reaching Refresh.
            refreshSubscription?.Dispose();
        }
    }
}
