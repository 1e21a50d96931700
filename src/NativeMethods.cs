using System.Drawing;
using System.Runtime.InteropServices;

namespace DeepL.Utilities.Native
{
    public class NativeMethods : INativeMethods
    {
        public bool GetWindowPlacement(nint windowHandle, out WindowPlacement windowPlacement)
        {
            // WINDOWPLACEMENT is eleven 32-bit values: its own length, flags, the show command,
            // the minimized and maximized points, and last the normal position's edges.
            var placement = new int[11];
            placement[0] = placement.Length * sizeof(int);
            var result = GetWindowPlacement(windowHandle, placement);
            windowPlacement = new WindowPlacement(Rectangle.FromLTRB(placement[7], placement[8], placement[9], placement[10]));
            return result;
        }

        [DllImport("user32.dll")]
        private static extern bool GetWindowPlacement(nint windowHandle, [In, Out] int[] placement);
    }
}
