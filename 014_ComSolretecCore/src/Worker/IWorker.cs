using Android.Runtime;

namespace Com.Solretec.Core.Worker {

    [Register("com/solretec/core/worker/Worker", "", "Com.Solretec.Core.Worker.IWorkerInvoker")]
    public interface IWorker : global::Com.Solretec.Core.Worker.ILockable {
	    /// <summary>
	    /// IWorker inherits the Lock, Unlock and IsLocked members of ILockable.
	    /// </summary>
	    [Register ("run", "()V", "GetRunHandler:Com.Solretec.Core.Worker.IWorkerInvoker, core")]
	    void Run ();
    }
}
