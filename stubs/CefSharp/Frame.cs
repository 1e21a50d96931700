// Stand-in for CefSharp.
namespace CefSharp
{
    public class Frame : IFrame
    {
        public Frame(bool isMain)
        {
            IsMain = isMain;
        }

        public bool IsMain { get; }
    }
}
