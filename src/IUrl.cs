/*
 * Exposes an address cut after its query, so it has no fragment.
 */
namespace DeepL.Utilities.Url
{
    public interface IUrl
    {
        string FullPathWithQuery { get; }
    }
}
