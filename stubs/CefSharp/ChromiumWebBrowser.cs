// Stand-in for CefSharp's WinForms browser: a control that draws nothing. Once its handle exists
// it is initialized and loads its address with a plain HTTP GET off the UI thread; a response
// raises FrameLoadEnd for the main frame with its status code, no response raises LoadError.
using System;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control, IWebBrowser
    {
        private readonly string address;
        private readonly IBrowser browser = new Browser();

        public ChromiumWebBrowser(string address)
        {
            this.address = address;
        }

        public event EventHandler IsBrowserInitializedChanged;
        public event EventHandler<LoadErrorEventArgs> LoadError;
        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;

        public bool IsBrowserInitialized { get; private set; }
        /// <summary>
        /// Handlers set here are only stored; this stub never calls them, while CefSharp calls each
        /// one for its events.
        /// </summary>
        public IRequestHandler RequestHandler { get; set; }
        public IDownloadHandler DownloadHandler { get; set; }
        public IKeyboardHandler KeyboardHandler { get; set; }
        public IFocusHandler FocusHandler { get; set; }
        public IDragHandler DragHandler { get; set; }
        public IResourceRequestHandlerFactory ResourceRequestHandlerFactory { get; set; }
        public IRenderProcessMessageHandler RenderProcessMessageHandler { get; set; }

        public IBrowser GetBrowser()
        {
            return browser;
        }

        /// <summary>
        /// ignoreCache is ignored here and the constructor's address is fetched again; CefSharp
        /// reloads the current page and skips its cache when asked.
        /// </summary>
        public void Reload(bool ignoreCache)
        {
            Load();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            IsBrowserInitialized = true;
            IsBrowserInitializedChanged?.Invoke(this, EventArgs.Empty);
            Load();
        }

        private void Load()
        {
            _ = Task.Run(async () =>
            {
                int statusCode;
                try
                {
                    using (var response = (HttpWebResponse)await WebRequest.Create(address).GetResponseAsync())
                    {
                        statusCode = (int)response.StatusCode;
                    }
                }
                catch (WebException exception) when (exception.Response is HttpWebResponse response)
                {
                    statusCode = (int)response.StatusCode;
                    response.Dispose();
                }
                catch (Exception exception)
                {
                    LoadError?.Invoke(this, new LoadErrorEventArgs(address, ErrorCodeOf(exception), exception.Message));
                    return;
                }
                FrameLoadEnd?.Invoke(this, new FrameLoadEndEventArgs(new Frame(true), address, statusCode));
            });
        }

        /// <summary>
        /// Other failures all become Failed here; CefSharp reports a distinct code for each
        /// Chromium error.
        /// </summary>
        private static CefErrorCode ErrorCodeOf(Exception exception)
        {
            switch ((exception as WebException)?.Status)
            {
                case WebExceptionStatus.NameResolutionFailure:
                    return CefErrorCode.NameNotResolved;
                case WebExceptionStatus.ConnectFailure:
                    return CefErrorCode.ConnectionRefused;
                case WebExceptionStatus.Timeout:
                    return CefErrorCode.TimedOut;
                default:
                    return CefErrorCode.Failed;
            }
        }
    }
}
