/*
 * A memberless browser handle that the bridge stores on the web view model.
 */
namespace DeepL.ViewModels.Translator.Browser
{
    public interface IBrowserUI
    {
    }
}
