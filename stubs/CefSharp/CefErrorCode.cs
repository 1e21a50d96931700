// Stand-in for CefSharp: the Chromium error codes that the stand-in's browser reports.
namespace CefSharp
{
    public enum CefErrorCode
    {
        Failed = -2,
        Aborted = -3,
        TimedOut = -7,
        ConnectionRefused = -102,
        NameNotResolved = -105
    }
}
