using System;
using System.Collections.Generic;
using System.Linq;

namespace Jaldazo.Utils.Helpers
{
    /// <summary>
    /// Lets you perform an Action only once when multiple Actions are queued


    /// </summary>
    /// <typeparam name="T">Type of parameter the Action accepts</typeparam>


    public sealed class Transactional<T> : IDisposable
    {
        /// <summary>
        /// Invoked with every argument collected since the outermost BeginTransaction, once the
        /// last matching Dispose brings the count back to zero.
        /// </summary>
        readonly Action<T[]> _action;
        /// <summary>
        /// Optional; runs only when the count goes from 0 to 1, or around a single call to OnAction
        /// made outside any transaction.
        /// </summary>
        readonly Action _onBeginTransaction;
        /// <summary>
        /// Optional; runs after the action whenever the outermost transaction closes, even if no
        /// changes were collected.
        /// </summary>
        readonly Action _onCloseTransaction;
        /// <summary>
        /// Nesting depth of open transactions. Read and written only while holding the lock on
        /// _changes.
        /// </summary>
        int _transactionCount;
        /// <summary>
        /// Doubles as the lock object, so a caller-supplied collection should not be locked
        /// elsewhere for unrelated work.
        /// </summary>
        readonly ICollection<T> _changes;

        /// <summary>
        /// Sets up a transaction group


        /// </summary>
        /// <param name="action">Called on the last IDisposable.Dispose() of the transaction group


        /// with a list of all arguments that were passed


        /// by OnAction(T) during the life of the group</param>


        public Transactional(Action<T[]> action)
            : this(action, null, null, new List<T>()) { }


        /// <summary>


        /// Sets up a transaction group


        /// </summary>


        /// <param name="action">Called on the last IDisposable.Dispose() of the transaction group


        /// with a list of all arguments that were passed


        /// by OnAction(T) during the life of the group</param>


        /// <param name="onBeginTransaction">Called when the transaction is actually performed</param>


        /// <param name="onCloseTransaction">Called when the action is performed and all handles freed</param>


        public Transactional(
            Action<T[]> action,
            Action onBeginTransaction,
            Action onCloseTransaction
            )
            : this(action, onBeginTransaction, onCloseTransaction, new List<T>())
        {
        }

        /// <summary>
        /// Passing null for changesList falls back to a new List&lt;T&gt;, so _changes is never
        /// null and the lock statements never see null.
        /// </summary>
        public Transactional(Action<T[]> action, Action onBeginTransaction,
            Action onCloseTransaction, ICollection<T> changesList)
        {
            // The other callbacks may be null, but the action is required.
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }
            this._action = action;
            this._onBeginTransaction = onBeginTransaction;
            this._onCloseTransaction = onCloseTransaction;
            // A supplied collection is used directly, so anything already in it is delivered with
            // the first closing Dispose.
            this._changes = changesList != null ? changesList : new List<T>();
        }

        /// <summary>
        /// Begins a new transaction. Once the transaction is closed (by calling Dispose()), the onCloseTransaction will be called.
        /// This method must not be called from within the action passed to the costructor.
        /// </summary>
        public void BeginTransaction()
        {
            bool triggerEvent;
            // The count is changed under the lock, but the callback runs outside it, so a callback
            // that calls back into this object does not run while the lock is held.
            lock (_changes)
            {
                // Only the outermost BeginTransaction fires onBeginTransaction. For example, three
                // nested calls raise the count 0→1→2→3 and fire it once.
                triggerEvent = _transactionCount == 0;
                _transactionCount++;
            }
            // triggerEvent was captured under the lock. Testing the count again here could race
            // with another thread.
            if (triggerEvent && _onBeginTransaction != null)
            {
                _onBeginTransaction();
            }
        }
        public void OnAction(T args)
        {
            OnAction(args, false);
        }
        /// <summary>


        /// Informs the object that something has changed


        /// </summary>


        /// <param name="args">Arguments for the action requested by the transaction()</param>


        /// <param name="throwIfNotCalledWithinTransaction">True if an InvalidOperationException should be thrown if this method is called outside a transaction


        /// False if it should perform the action on its own</param>


        public void OnAction(T args, bool throwIfNotCalledWithinTransaction)
        {
            // True when a transaction is open and args is queued instead of run at once.
            bool inTransaction;
            lock (_changes)
            {
                // Decided under the same lock that Dispose uses, so an argument is either queued
                // before the flush or handled immediately, never both.
                inTransaction = _transactionCount != 0;
                if (!inTransaction && throwIfNotCalledWithinTransaction)
                {
                    throw new InvalidOperationException
                        ("You called this function although the transaction isn't started. Make sure BeginTransaction() is called before.");
                }
                if (inTransaction)
                {
                    // Duplicates are kept. Each call adds one entry, so the action can receive the
                    // same value several times.
                    _changes.Add(args);
                }
            }
            // Outside a transaction the whole begin, action, close sequence runs right away with a
            // one-element array, outside the lock.
            if (!inTransaction)
            {
                if (_onBeginTransaction != null)
                {
                    _onBeginTransaction();
                }
                // _action is never null after construction, so this check always passes.
                if (_action != null) _action(new T[] { args });
                if (_onCloseTransaction != null)
                {
                    _onCloseTransaction();
                }
            }
        }

        /// <summary>
        /// Each BeginTransaction needs exactly one Dispose. The outermost one flushes the collected
        /// changes and fires onCloseTransaction.
        /// </summary>
        public void Dispose()
        {
            int newTransactionCount;
            bool closeTransaction = false;
            T[] changesCopy = null;
            lock (_changes)
            {
                // The decrement and the snapshot of changes happen in one locked step, so a change
                // added concurrently either lands in this batch or starts a new one.
                newTransactionCount = --_transactionCount;
                // Only the step from 1 to 0 closes the transaction. Inner Dispose calls just
                // decrement.
                if (_transactionCount == 0)
                {
                    closeTransaction = true;
                    if (_changes.Count > 0)
                    {
                        // The changes are copied and cleared before the action runs, so the action
                        // can start a new transaction and report changes without touching this
                        // batch.
                        changesCopy = _changes.ToArray();
                        _changes.Clear();
                    }
                }
            }
            // Checked after the lock is released. Calling Dispose with no open transaction throws
            // here.
            if (newTransactionCount < 0)
            {
                throw new InvalidOperationException
                    ("The transaction count must never become less than 0.");
            }
            // The action is skipped when nothing was collected, but onCloseTransaction still
            // fires.
            if (closeTransaction)
            {
                if (changesCopy != null)
                {
                    if (_action != null) _action(changesCopy);
                }
                if (_onCloseTransaction != null)
                {
                    _onCloseTransaction();
                }
            }
        }

        /// <summary>
        /// Both values are read without the lock, so the output is only a snapshot for diagnostics.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Transaction count: {0}, {1} collected changes", _transactionCount, _changes.Count);
        }
    }
}
