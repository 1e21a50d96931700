/*
 * Keeps an absolute address cut after its query, dropping any fragment; a relative address throws.
 */
using System;

namespace DeepL.Utilities.Url
{
    public class Url : IUrl
    {
        public Url(string address)
        {
            FullPathWithQuery = new Uri(address).GetLeftPart(UriPartial.Query);
        }

        public string FullPathWithQuery { get; }
    }
}
