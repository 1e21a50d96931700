/*
 * Reads a window's placement from its handle, returning whether that succeeded.
 */
namespace DeepL.Utilities.Native
{
    public interface INativeMethods
    {
        bool GetWindowPlacement(nint windowHandle, out WindowPlacement windowPlacement);
    }
}
