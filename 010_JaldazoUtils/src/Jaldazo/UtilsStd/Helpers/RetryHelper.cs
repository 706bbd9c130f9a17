/*
 * Runs a synchronous or asynchronous operation up to retryCount times, pausing between failed
 * attempts according to a chosen strategy and rethrowing the last exception. The void and Task
 * overloads wrap the action in one that returns null, so all of the retry logic lives in the
 * generic versions. The pause is a blocking Thread.Sleep on the async path too.
 */
using System;
using System.Threading.Tasks;

namespace Jaldazo.UtilsStd.Helpers
{
    public static class RetryHelper
    {
        public enum PauseAfterFailedTry
        {
            NoPause,
            OneSecond,
            LinearIncreasingSeconds,
            ExponentiallyIncreasingSeconds
        }

        public static void Retry(Action action, int retryCount = 3, PauseAfterFailedTry pauseStrategy = PauseAfterFailedTry.ExponentiallyIncreasingSeconds)
        {
            Retry<object>(
                () =>
                {
                    action();
                    return null;
                },
                retryCount,
                pauseStrategy
            );
        }
        
        public static T Retry<T>(Func<T> action, int retryCount = 3, PauseAfterFailedTry pauseStrategy = PauseAfterFailedTry.ExponentiallyIncreasingSeconds)
        {
            // Attempts are numbered from 1. A retryCount of 3 means three calls in all, with
            // pauses only after the first two failures.
            for (var i = 1; i <= retryCount; i++)
            {
                try
                {
                    return action();
                }
                catch
                {
                    // On the final attempt the original exception is rethrown with its stack
                    // intact, and no pause follows.
                    if (i == retryCount)
                    {
                        throw;
                    }

                    Sleep(i, pauseStrategy);
                }
            }

            // Reached only when retryCount is zero or negative, because the loop body never runs
            // in that case.
            throw new InvalidOperationException("Retry failed");
        }

        public static async Task RetryAsync(Func<Task> action, int retryCount = 3, PauseAfterFailedTry pauseStrategy = PauseAfterFailedTry.ExponentiallyIncreasingSeconds)
        {
            await RetryAsync<object>(
                async () =>
                {
                    await action().ConfigureAwait(false);
                    return null;
                },
                retryCount,
                pauseStrategy
            ).ConfigureAwait(false);
        }

        public static async Task<T> RetryAsync<T>(Func<Task<T>> action, int retryCount = 3, PauseAfterFailedTry pauseStrategy = PauseAfterFailedTry.ExponentiallyIncreasingSeconds)
        {
            for (var i = 1; i <= retryCount; i++)
            {
                try
                {
                    return await action().ConfigureAwait(false);
                }
                catch
                {
                    if (i == retryCount)
                    {
                        throw;
                    }

                    // The pause blocks the current thread instead of yielding, so the caller's
                    // thread stays held while it waits.
                    Sleep(i, pauseStrategy);
                }
            }

            throw new InvalidOperationException("Retry failed");
        }

        /// <summary>
        /// With the exponential strategy, attempt 1 waits 1 s, attempt 2 waits 2 s and attempt 3
        /// waits 4 s. NoPause matches no branch and returns at once.
        /// </summary>
        private static void Sleep(int i, PauseAfterFailedTry pauseStrategy)
        {
            if (pauseStrategy == PauseAfterFailedTry.OneSecond)
            {
                System.Threading.Thread.Sleep(1000);
            }
            else if (pauseStrategy == PauseAfterFailedTry.LinearIncreasingSeconds)
            {
                System.Threading.Thread.Sleep(i * 1000);
            }
            else if (pauseStrategy == PauseAfterFailedTry.ExponentiallyIncreasingSeconds)
            {
                System.Threading.Thread.Sleep((int)Math.Pow(2, i - 1) * 1000);
            }
        }
    }
}
