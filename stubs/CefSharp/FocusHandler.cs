// Stand-in for CefSharp: the default focus handling.
namespace CefSharp.Handler
{
    public class FocusHandler : IFocusHandler
    {
    }
}
