/*
 * Repeating timer built on tasks: after dueTime milliseconds it runs the callback with its state
 * on the thread pool, waits period milliseconds, and repeats until cancelled.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Jaldazo.XamarinApp.Core
{
    // On .Net Core PCL (like Xamarin Client Library) there is no System.Threading.Timer available
    public sealed class Timer : CancellationTokenSource, IDisposable
    {
        public Timer(TimerCallback callback, object state, int dueTime, int period)
        {
            Task.Delay(dueTime, Token)
                .ContinueWith(async (t, s) =>
                {
                    var tuple = (Tuple<TimerCallback, object>)s;

                    while (true)
                    {
                        if (IsCancellationRequested)
                        {
                            break;
                        }

                        // Each call is awaited before the delay, so runs never overlap and the gap
                        // between starts is the callback's time plus period.
                        await Task.Run(() => tuple.Item1(tuple.Item2));
                        await Task.Delay(period);
                    }
                }
                , Tuple.Create(callback, state)
                , CancellationToken.None
                , TaskContinuationOptions.ExecuteSynchronously | TaskContinuationOptions.OnlyOnRanToCompletion
                , TaskScheduler.Default);
        }

        /// <summary>
        /// Hides the base Dispose and only cancels; cancelling during the first delay stops the
        /// loop from ever starting.
        /// </summary>
        public new void Dispose()
        {
            Cancel();
        }
    }
}
