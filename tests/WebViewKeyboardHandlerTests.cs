/*
 * Checks that the keyboard handler returns false for a pre-key event and two key events, and
 * signals activity on each key event but not on the pre-key event.
 */
using CefSharp;
using CefSharp.Structs;
using DeepL.Utilities.Url;
using DeepL.ViewModels.Translator.Browser;
using DeepL.Views.Translator;
using System;
using Xunit;

namespace Translator.Tests
{
    public class WebViewKeyboardHandlerTests
    {
        [Fact]
        public void EveryKeyEventSignalsActivityOnceAndLeavesTheKeyToThePage()
        {
            var viewModel = new WebViewViewModel(new Url("https://localhost/translator"));
            var handler = new WebViewKeyboardHandler(viewModel);
            var signals = 0;
            // The subject calls this subscriber synchronously, so the count is current right after
            // each handler call.
            viewModel.ObserveActivity.Subscribe(_ => signals++);
            var isKeyboardShortcut = false;

            // Both browser arguments are null, so the test passes only if the handler leaves them
            // untouched.
            Assert.False(handler.OnPreKeyEvent(null, null, KeyType.KeyDown, 65, 30, CefEventFlags.None, false, ref isKeyboardShortcut));
            Assert.Equal(0, signals);
            Assert.False(handler.OnKeyEvent(null, null, KeyType.KeyDown, 65, 30, CefEventFlags.None, false));
            Assert.Equal(1, signals);
            Assert.False(handler.OnKeyEvent(null, null, KeyType.KeyUp, 65, 30, CefEventFlags.None, false));
            Assert.Equal(2, signals);
        }
    }
}
