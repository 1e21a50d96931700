/*
 * Classifies integer status codes: inclusive HTTP ranges for client (400–499) and server (500–599)
 * errors, and negative bands marking lost connections.
 */
namespace DeepL.Utilities.Http
{
    public static class HttpStatusCodeClassifier
    {
        public static bool IsClientError(int statusCode)
        {
            return statusCode >= 400 && statusCode <= 499;
        }

        public static bool IsServerError(int statusCode)
        {
            return statusCode >= 500 && statusCode <= 599;
        }

        /// <summary>
        /// False for Chromium's connection errors (-100 to -199) and name resolution errors
        /// (-800 to -899).
        /// </summary>
        public static bool HasConnection(int statusCode)
        {
            // Codes outside both inclusive bands count as connected: -105 gives false, while 200
            // and -2 give true.
            return !(statusCode <= -100 && statusCode >= -199) && !(statusCode <= -800 && statusCode >= -899);
        }
    }
}
