/*
 * Creates browser statuses for an address, one method per state; only errors take details.
 */
namespace DeepL.ViewModels.Translator
{
    public interface IBrowserStatusFactory
    {
        BrowserStatus CreateWaiting(string address);

        BrowserStatus CreateActive(string address);

        BrowserStatus CreateError(string address, string errorDetails);
    }
}
