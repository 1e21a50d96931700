// Stand-in for CefSharp.
namespace CefSharp.Structs
{
    public enum KeyType
    {
        KeyDown,
        KeyUp
    }
}
