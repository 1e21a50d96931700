/*
 * A window placement held as one position rectangle.
 */
using System.Drawing;

namespace DeepL.Utilities.Native
{
    public struct WindowPlacement
    {
        public WindowPlacement(Rectangle position)
        {
            Position = position;
        }

        public Rectangle Position { get; }
    }
}
