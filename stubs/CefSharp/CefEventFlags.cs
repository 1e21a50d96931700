// Stand-in for CefSharp.
namespace CefSharp
{
    public enum CefEventFlags
    {
        None = 0
    }
}
