/*
 * Keeps a control as large as its container: the container's actual size is copied once when the
 * container is set, and again on every SizeChanged.
 */
using System.Windows;

namespace DeepL.Views.Ui.Controls
{
    public class ControlResizer : IControlResizer
    {
        private readonly FrameworkElement control;

        public ControlResizer(FrameworkElement control)
        {
            this.control = control;
        }

        public void SetContainer(FrameworkElement container)
        {
            Resize(container);
            container.SizeChanged += (_, __) => Resize(container);
        }

        private void Resize(FrameworkElement container)
        {
            control.Width = container.ActualWidth;
            control.Height = container.ActualHeight;
        }
    }
}
