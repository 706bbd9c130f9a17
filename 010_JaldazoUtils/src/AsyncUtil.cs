using System;
using System.Threading;
using System.Threading.Tasks;

namespace Jaldazo.Utils
{
    public static class AsyncUtil
    {
        /// <summary>
        /// Runs work on the default thread pool scheduler, so the async method starts without the
        /// caller's synchronization context and its continuations cannot deadlock waiting for the
        /// blocked caller thread.
        /// </summary>
        private static readonly TaskFactory _taskFactory = new TaskFactory(CancellationToken.None,
                                                                           TaskCreationOptions.None,
                                                                           TaskContinuationOptions.None,
                                                                           TaskScheduler.Default);

        /// <summary>
        /// Executes an async Task method which has a void return value synchronously
        /// USAGE: AsyncUtil.RunSync(() => MyAsyncMethod());
        /// </summary>
        /// <param name="task">Task method to execute</param>
        public static void RunSync(Func<Task> task)
        {
            // Unwrap gives the inner task; GetResult rethrows its first exception unwrapped rather
            // than as AggregateException.
            _taskFactory
                .StartNew(task)
                .Unwrap()
                .GetAwaiter()
                .GetResult();
        }

        /// <summary>
        /// Executes an async Task&lt;T&gt; method which has a T return type synchronously
        /// USAGE: T result = AsyncUtil.RunSync(() => MyAsyncMethod());
        /// </summary>
        /// <typeparam name="TResult">Return Type</typeparam>
        /// <param name="task">Task<typeparamref name="TResult"/> method to execute</param>
        public static TResult RunSync<TResult>(Func<Task<TResult>> task)
        {
            return _taskFactory
                .StartNew(task)
                .Unwrap()
                .GetAwaiter()
                .GetResult();
        }
    }
}
