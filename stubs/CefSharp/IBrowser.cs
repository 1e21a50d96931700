// Stand-in for CefSharp.
namespace CefSharp
{
    public interface IBrowser
    {
        IBrowserHost GetHost();
    }
}
