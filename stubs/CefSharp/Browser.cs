// Stand-in for CefSharp: the stand-in's browser is its own host.
namespace CefSharp
{
    public class Browser : IBrowser, IBrowserHost
    {
        public IRequestContext RequestContext { get; } = new RequestContext();

        public IBrowserHost GetHost()
        {
            return this;
        }
    }
}
