// Stand-in for CefSharp.
namespace CefSharp.Enums
{
    public enum DragOperationsMask
    {
    }
}
