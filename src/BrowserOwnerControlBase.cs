/*
 * A WPF control base that owns a CefSharp WinForms browser and its status; subclasses call
 * RaiseBrowserStatusChanged to tell listeners the status changed.
 */
using CefSharp.WinForms;
using DeepL.ViewModels.Translator;
using System;
using System.Windows.Controls;

namespace DeepL.Views.Translator
{
    public abstract class BrowserOwnerControlBase : UserControl
    {
        public event EventHandler BrowserStatusChanged;

        public abstract BrowserStatus BrowserStatus { get; set; }
        public abstract ChromiumWebBrowser WebBrowser { get; }

        protected void RaiseBrowserStatusChanged()
        {
            BrowserStatusChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
