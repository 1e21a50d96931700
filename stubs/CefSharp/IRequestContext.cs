// Stand-in for CefSharp.
namespace CefSharp
{
    public interface IRequestContext
    {
        bool SetPreference(string name, object value, out string error);
    }
}
