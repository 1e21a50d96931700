/*
 * A request handler for the browser that declares no members itself.
 */
using CefSharp;

namespace DeepL.Views.Translator
{
    public class DeepLRequestHandler : IRequestHandler
    {
    }
}
