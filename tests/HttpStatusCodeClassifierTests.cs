/*
 * Pins the classifier's ranges with data rows: client and server HTTP errors, and the negative
 * codes that mean no connection.
 */
using DeepL.Utilities.Http;
using Xunit;

namespace Translator.Tests
{
    public class HttpStatusCodeClassifierTests
    {
        /// <summary>
        /// Client errors span 400 to 499 and server errors 500 to 599; 399 and 600 fall in neither.
        /// </summary>
        [Theory]
        [InlineData(399, false, false)]
        [InlineData(400, true, false)]
        [InlineData(499, true, false)]
        [InlineData(500, false, true)]
        [InlineData(599, false, true)]
        [InlineData(600, false, false)]
        public void ClientAndServerErrorsCoverTheirHundreds(int statusCode, bool isClientError, bool isServerError)
        {
            Assert.Equal(isClientError, HttpStatusCodeClassifier.IsClientError(statusCode));
            Assert.Equal(isServerError, HttpStatusCodeClassifier.IsServerError(statusCode));
        }

        /// <summary>
        /// Only -100 to -199 and -800 to -899 lack a connection; each row one step past an end
        /// stays connected, as do -3 (Aborted) and the redirect 302.
        /// </summary>
        [Theory]
        [InlineData(-99, true)]
        [InlineData(-100, false)]
        [InlineData(-199, false)]
        [InlineData(-200, true)]
        [InlineData(-799, true)]
        [InlineData(-800, false)]
        [InlineData(-899, false)]
        [InlineData(-900, true)]
        [InlineData(-3, true)]
        [InlineData(302, true)]
        public void OnlyConnectionAndNameResolutionErrorsHaveNoConnection(int statusCode, bool hasConnection)
        {
            Assert.Equal(hasConnection, HttpStatusCodeClassifier.HasConnection(statusCode));
        }
    }
}
