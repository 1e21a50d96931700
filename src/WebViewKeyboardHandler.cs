/*
 * Reports each key event from the browser to the view model as user activity and handles no key
 * itself.
 */
using CefSharp;
using CefSharp.Structs;
using DeepL.ViewModels.Translator.Browser;

namespace DeepL.Views.Translator
{
    public class WebViewKeyboardHandler : IKeyboardHandler
    {
        private readonly WebViewViewModel viewModel;

        public WebViewKeyboardHandler(WebViewViewModel viewModel)
        {
            this.viewModel = viewModel;
        }

        public bool OnPreKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey, ref bool isKeyboardShortcut)
        {
            // False leaves pre-key processing, including shortcuts, to the browser.
            return false;
        }

        public bool OnKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey)
        {
            viewModel.SignalActivity();

            // False lets the browser handle the key after the activity signal.
            return false;
        }
    }
}
