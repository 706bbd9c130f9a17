/*
 * Checks the asynchronous command through three instances and a typed variant. A
 * TaskCompletionSource holds the first command's task open, so the test can see that a second
 * Execute starts no second run and that CanExecute is false until the task completes. It then sees
 * CanExecute become true again and counts two change notifications. It also checks that a
 * single-execution command stays disabled after one run, that a typed command passes default(T)
 * for a parameter of another type, and that a faulted task reaches the exception handler and
 * leaves the command usable.
 */
using System;
using System.Threading.Tasks;
using Jaldazo.XamarinApp.Core;
using Xunit;

namespace Jaldazo.XamarinApp.Tests
{
    public class AsyncCommandTests
    {
        [Fact]
        public async Task CommandRunsOnceAtATimeAndIsDisabledWhileRunning()
        {
            // The task stays pending until SetResult is called, so the command can be observed
            // while it is still running.
            var running = new TaskCompletionSource<bool>();
            int runs = 0, changes = 0;
            // The predicate rejects null, so before any run CanExecute(null) is false and
            // CanExecute(1) is true.
            var command = new AsyncCommand(() => { runs++; return running.Task; }, o => o != null);
            EventHandler onChanged = (s, e) => changes++;
            command.CanExecuteChanged += onChanged;
            Assert.False(command.CanExecute(null));
            Assert.True(command.CanExecute(1));

            command.Execute(1);
            // The first task is still pending, so this call must not start another run and runs
            // stays at 1.
            command.Execute(1);
            Assert.Equal(1, runs);
            Assert.True(command.IsExecuting);
            Assert.False(command.CanExecute(1));

            running.SetResult(true);
            // The end of the run may be reported after SetResult returns, so this polls up to 200
            // times at 10 ms, about two seconds, for the second notification.
            for (int i = 0; i < 200 && changes < 2; i++)
                await Task.Delay(10);
            Assert.Equal(2, changes);
            Assert.True(command.CanExecute(1));
            // Keeps the handler reachable until the count has been checked.
            GC.KeepAlive(onChanged);

            // Run once, then disabled for good.
            var once = new AsyncCommand(() => Task.CompletedTask, (Func<bool>)null, singleExecution: true);
            once.Execute(null);
            Assert.False(once.CanExecute(null));

            // The typed command hands a parameter of another type on as default(T).
            int received = -1;
            // "7" is a string, not an int, so the handler gets default(int), 0, rather than a
            // parsed 7.
            new AsyncCommand<int>(i => { received = i; return Task.CompletedTask; }).Execute("7");
            Assert.Equal(0, received);
        }

        [Fact]
        public void FailingCommandHandsTheErrorToItsHandlerAndCanRunAgain()
        {
            var failure = new InvalidOperationException("boom");
            Exception handled = null;
            // Task.FromException returns a task that is already faulted.
            var command = new AsyncCommand(() => Task.FromException(failure), (Func<bool>)null, onException: e => handled = e);

            // The asserts follow without an await, so they expect the fault to be handled before
            // Execute returns.
            command.Execute(null);

            Assert.Same(failure, handled);
            Assert.False(command.IsExecuting);
            Assert.True(command.CanExecute(null));
        }
    }
}
