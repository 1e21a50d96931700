// Stand-in for CefSharp.
namespace CefSharp
{
    public struct DraggableRegion
    {
    }
}
