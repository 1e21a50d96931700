/*
 * Binds a browser handle; JavascriptBridge stores it on the web view model.
 */
namespace DeepL.ViewModels.Translator.Browser
{
    public interface IJavascriptBridge
    {
        void BindToBrowser(IBrowserUI browser);
    }
}
