// Stands in for Android's main thread (Looper.getMainLooper): one loop that runs what is posted to it, in order, with a synchronization context so awaits come back to it.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Xamarin.Forms.Platform.Android
{
	public sealed class MainLoop : SynchronizationContext
	{
		readonly BlockingCollection<Action> queue = new BlockingCollection<Action> ();
		int threadId = -1;

		public static MainLoop Current { get; } = new MainLoop ();

		/// <summary>Raised on the loop each time it has run everything posted to it.</summary>
		public event EventHandler Idle;

		public bool IsMainThread => Thread.CurrentThread.ManagedThreadId == threadId;

		/// <summary>Queues the action; once the loop has quit, nothing more runs.</summary>
		public void Post (Action action)
		{
			try {
				queue.Add (action);
			} catch (InvalidOperationException) {
			}
		}

		public override void Post (SendOrPostCallback d, object state) => Post (() => d (state));

		public override void Send (SendOrPostCallback d, object state)
		{
			if (IsMainThread) {
				d (state);
				return;
			}
			using (var done = new ManualResetEventSlim ()) {
				Exception error = null;
				Post (() => { try { d (state); } catch (Exception e) { error = e; } finally { done.Set (); } });
				done.Wait ();
				if (error != null)
					throw error;
			}
		}

		public override SynchronizationContext CreateCopy () => this;

		/// <summary>Makes the calling thread the main thread (call before anything is posted).</summary>
		public void Attach ()
		{
			threadId = Thread.CurrentThread.ManagedThreadId;
			SetSynchronizationContext (this);
		}

		/// <summary>Runs the loop on the main thread until Quit. An exception that reaches the loop ends it
		/// and is thrown from here, as an uncaught exception ends an Android app.</summary>
		public void Run ()
		{
			Attach ();
			while (true) {
				if (!queue.TryTake (out var action)) {
					Idle?.Invoke (this, EventArgs.Empty);
					if (queue.IsAddingCompleted)
						return;
					try {
						action = queue.Take ();
					} catch (InvalidOperationException) {
						return;
					}
				}
				action ();
			}
		}

		/// <summary>Ends the loop once what is already posted has run.</summary>
		public void Quit () => queue.CompleteAdding ();
	}
}
