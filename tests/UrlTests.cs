/*
 * Checks that the query mode=text is kept while the fragment #en/de/ is cut off.
 */
using DeepL.Utilities.Url;
using Xunit;

namespace Translator.Tests
{
    public class UrlTests
    {
        [Fact]
        public void TheAddressKeepsItsQueryAndDropsItsFragment()
        {
            Assert.Equal("https://localhost/translator?mode=text", new Url("https://localhost/translator?mode=text#en/de/").FullPathWithQuery);
        }
    }
}
