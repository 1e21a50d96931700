/*
 * Returns the current dispatcher's scheduler, fetched again on each access.
 */
using System.Reactive.Concurrency;

namespace DeepL.Utilities.Scheduling
{
    public class MainSchedulerProvider : IHaveMainScheduler
    {
        public IScheduler MainScheduler => DispatcherScheduler.Current;
    }
}
