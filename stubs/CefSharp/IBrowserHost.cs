// Stand-in for CefSharp.
namespace CefSharp
{
    public interface IBrowserHost
    {
        IRequestContext RequestContext { get; }
    }
}
