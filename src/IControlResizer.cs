/*
 * Sizes a control to follow the container it is given.
 */
using System.Windows;

namespace DeepL.Views.Ui.Controls
{
    public interface IControlResizer
    {
        void SetContainer(FrameworkElement container);
    }
}
