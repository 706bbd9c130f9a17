using System;
using Android.Runtime;

namespace Com.Solretec.Core.Worker {
	[Register("com/solretec/core/worker/Lockable", "", "Com.Solretec.Core.Worker.ILockableInvoker")]
	public interface ILockable : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	    /// <summary>
	    /// Reads the state through a JNI call on each access; nothing is cached on the C# side.
	    /// </summary>
	    bool IsLocked {
	        [Register ("isLocked", "()Z", "GetIsLockedHandler:Com.Solretec.Core.Worker.ILockableInvoker, core")]
	        get;
	    }

	    /// <summary>
	    /// Lock and Unlock have no return value, so a caller learns the result only by reading
	    /// IsLocked.
	    /// </summary>
	    [Register ("lock", "()V", "GetLockHandler:Com.Solretec.Core.Worker.ILockableInvoker, core")]
	    void Lock ();

	    [Register ("unlock", "()V", "GetUnlockHandler:Com.Solretec.Core.Worker.ILockableInvoker, core")]
	    void Unlock ();
    }

}
