using System;

namespace Jaldazo.Utils.Helpers
{
    /// <summary>
    /// Lets you perform an Action only once when multiple Actions are queued


    /// </summary>
    public sealed class Transactional : IDisposable
    {
        /// <summary>
        /// Reuses the generic implementation with a dummy int argument. Only the number of OnAction
        /// calls matters, not their values.
        /// </summary>
        readonly Transactional<int> _impl;

        /// <summary>
        /// Sets up a transaction group


        /// </summary>


        /// <param name="action">Called on the last IDisposable.Dispose() of the transaction group</param>


        public Transactional(Action action)
            : this(action, null, null)
        {
        }


        /// <summary>


        /// Sets up a transaction group


        /// </summary>


        /// <param name="action">Called on the last IDisposable.Dispose() of the transaction group</param>


        /// <param name="onBeginTransaction">Called when the transaction is actually performed</param>


        /// <param name="onCloseTransaction">Called when the action is performed and all handles freed</param>


        public Transactional(Action action, Action onBeginTransaction,
            Action onCloseTransaction)
        {
            // The collected array of dummy values is ignored, so the action runs once per closed
            // transaction, however many OnAction calls were made.
            Action<int[]> innerAction = delegate
            {
                // action is not checked for null here. A null action is only noticed when the
                // wrapper invokes it.
                action();
            };
            // No collection is passed, so the generic constructor creates its own List<int>.
            _impl = new Transactional<int>(innerAction, onBeginTransaction,
                onCloseTransaction);
        }

        /// <summary>
        /// Begins a new transaction. Once the transaction is closed (by calling Dispose()), the onCloseTransaction will be called.
        /// This method must not be called from within the action passed to the costructor.
        /// </summary>
        public void BeginTransaction()
        {
            // Nesting and callback rules are the same as in Transactional<T>. Every call must be
            // paired with one Dispose.
            _impl.BeginTransaction();
        }
        public void OnAction()
        {
            // Outside a transaction this runs begin, action and close at once. Inside one it only
            // queues a run for the final Dispose.
            _impl.OnAction(0);
        }
        /// <summary>


        /// Informs the object that something has changed


        /// </summary>
        public void OnAction(bool throwIfNotCalledWithinTransaction)
        {
            // The value 0 is only a placeholder entry that makes the final Dispose run the action.
            _impl.OnAction(0, throwIfNotCalledWithinTransaction);
        }

        public void Dispose()
        {
            // The outermost Dispose runs the action once if OnAction was called at least once in
            // between.
            _impl.Dispose();
        }

        public override string ToString()
        {
            return _impl.ToString();
        }
    }
}
