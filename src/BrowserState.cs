/*
 * The three states a browser status reports: waiting, active or error.
 */
namespace DeepL.ViewModels.Translator
{
    public enum BrowserState
    {
        Waiting,
        Active,
        Error
    }
}
