// Stand-in for CefSharp: the project calls no member of it.
namespace CefSharp
{
    public interface IRequestHandler
    {
    }
}
