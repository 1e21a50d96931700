/*
 * Shared state for the web view and its helpers: the fixed browser address, the browser handle the
 * bridge sets, and two Rx streams fed by RequestRefresh and SignalActivity.
 */
using DeepL.Utilities.Url;
using System;
using System.Reactive;
using System.Reactive.Subjects;

namespace DeepL.ViewModels.Translator.Browser
{
    public class WebViewViewModel
    {
        /// <summary>
        /// Plain subjects call their subscribers synchronously and replay nothing, so a late
        /// subscriber misses earlier signals.
        /// </summary>
        private readonly Subject<Unit> refreshRequest = new Subject<Unit>();
        private readonly Subject<Unit> activity = new Subject<Unit>();

        public WebViewViewModel(IUrl browserUrl)
        {
            BrowserUrl = browserUrl;
        }

        public IUrl BrowserUrl { get; }
        public IBrowserUI Browser { get; set; }
        public IObservable<Unit> ObserveRefreshRequest => refreshRequest;
        public IObservable<Unit> ObserveActivity => activity;

        public void RequestRefresh()
        {
            refreshRequest.OnNext(Unit.Default);
        }

        public void SignalActivity()
        {
            activity.OnNext(Unit.Default);
        }
    }
}
