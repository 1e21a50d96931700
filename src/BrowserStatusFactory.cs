/*
 * Builds a status of each state for an address; waiting and active ones get null details, and only
 * the error status carries the details it is given.
 */
namespace DeepL.ViewModels.Translator
{
    public class BrowserStatusFactory : IBrowserStatusFactory
    {
        public BrowserStatus CreateWaiting(string address)
        {
            return new BrowserStatus(BrowserState.Waiting, address, null);
        }

        public BrowserStatus CreateActive(string address)
        {
            return new BrowserStatus(BrowserState.Active, address, null);
        }

        public BrowserStatus CreateError(string address, string errorDetails)
        {
            return new BrowserStatus(BrowserState.Error, address, errorDetails);
        }
    }
}
