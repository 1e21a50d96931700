// Stand-in for CefSharp: no CEF UI thread exists, so its work runs on the thread pool.
using System.Threading.Tasks;

namespace CefSharp
{
    public static class Cef
    {
        public static TaskFactory UIThreadTaskFactory { get; } = new TaskFactory();
    }
}
