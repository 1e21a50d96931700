/*
 * Binding stores the browser handle on the shared web view model, replacing any earlier one, so
 * every holder of that model sees it.
 */
namespace DeepL.ViewModels.Translator.Browser
{
    public class JavascriptBridge : IJavascriptBridge
    {
        private readonly WebViewViewModel webViewViewModel;

        public JavascriptBridge(WebViewViewModel webViewViewModel)
        {
            this.webViewViewModel = webViewViewModel;
        }

        public void BindToBrowser(IBrowserUI browser)
        {
            webViewViewModel.Browser = browser;
        }
    }
}
