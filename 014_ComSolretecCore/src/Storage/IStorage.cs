using System;
using Android.Runtime;
using Java.Lang;

namespace Com.Solretec.Core.Storage {
	/// <summary>
	/// Generic T is erased in the binding, so Get and Set work on Java.Lang.Object.
	/// </summary>
	[Register("com/solretec/core/storage/Storage", "", "Com.Solretec.Core.Storage.IStorageInvoker")]
	[global::Java.Interop.JavaTypeParameters(new string[] { "T" })]
	public interface IStorage : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	    [Register("get", "()Ljava/lang/Object;", "GetGetHandler:Com.Solretec.Core.Storage.IStorageInvoker, core")]
	    Java.Lang.Object Get ();

	    [Register("remove", "()V", "GetRemoveHandler:Com.Solretec.Core.Storage.IStorageInvoker, core")]
	    void Remove ();

	    // Set takes any Java object; type mistakes surface on the Java side, not at compile time.
	    [Register("set", "(Ljava/lang/Object;)V", "GetSet_Ljava_lang_Object_Handler:Com.Solretec.Core.Storage.IStorageInvoker, core")]
	    void Set (Java.Lang.Object p0);
    }
}
