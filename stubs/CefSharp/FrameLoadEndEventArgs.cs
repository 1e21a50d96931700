// Stand-in for CefSharp.
using System;

namespace CefSharp
{
    /// <summary>
    /// Unlike CefSharp's, these carry no Browser.
    /// </summary>
    public class FrameLoadEndEventArgs : EventArgs
    {
        public FrameLoadEndEventArgs(IFrame frame, string url, int httpStatusCode)
        {
            Frame = frame;
            Url = url;
            HttpStatusCode = httpStatusCode;
        }

        public IFrame Frame { get; }
        public string Url { get; }
        public int HttpStatusCode { get; }
    }
}
