// Stand-in for CefSharp: preferences are kept, and nothing reads them.
using System.Collections.Generic;

namespace CefSharp
{
    public class RequestContext : IRequestContext
    {
        private readonly Dictionary<string, object> preferences = new Dictionary<string, object>();

        public bool SetPreference(string name, object value, out string error)
        {
            preferences[name] = value;
            error = null;
            return true;
        }
    }
}
