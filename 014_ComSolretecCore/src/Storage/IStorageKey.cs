using System;
using Android.Runtime;
using Java.Lang;

namespace Com.Solretec.Core.Storage {
    /// <summary>
    /// The string in Key is a plain Java String and may be null if the implementation returns null.
    /// </summary>
    [Register("com/solretec/core/storage/StorageKey", "", "Com.Solretec.Core.Storage.IStorageKeyInvoker")]
    public interface IStorageKey : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	    string Key {
	        [Register ("getKey", "()Ljava/lang/String;", "GetGetKeyHandler:Com.Solretec.Core.Storage.IStorageKeyInvoker, core")]
	        get;
	    }
    }
}
