// Stand-in for CefSharp.
namespace CefSharp
{
    public interface IFrame
    {
        bool IsMain { get; }
    }
}
