/*
 * An immutable browser snapshot of state, address and error details; the factory fills details
 * only for the error state.
 */
namespace DeepL.ViewModels.Translator
{
    public class BrowserStatus
    {
        public BrowserStatus(BrowserState state, string address, string errorDetails)
        {
            State = state;
            Address = address;
            ErrorDetails = errorDetails;
        }

        public BrowserState State { get; }
        public string Address { get; }
        public string ErrorDetails { get; }
    }
}
