using System.Drawing;
using System.Runtime.InteropServices;

namespace DeepL.Utilities.Native
{
    public class NativeMethods : INativeMethods
    {
        public bool GetWindowPlacement(nint windowHandle, out WindowPlacement windowPlacement)
        {
            // The placement's normal position is the restored window, even while the window is
            // maximized or snapped, so the position is the window's rectangle on the screen as it
            // is shown: its left, top, right and bottom edges.
            var rectangle = new int[4];
            var result = GetWindowRect(windowHandle, rectangle);
            windowPlacement = new WindowPlacement(Rectangle.FromLTRB(rectangle[0], rectangle[1], rectangle[2], rectangle[3]));
            return result;
        }

        [DllImport("user32.dll")]
        private static extern bool GetWindowRect(nint windowHandle, [In, Out] int[] rectangle);
    }
}
