// Stand-in for CefSharp.
using System.Collections.Generic;

namespace CefSharp
{
    public interface IDragData
    {
        IList<string> FileNames { get; }
    }
}
