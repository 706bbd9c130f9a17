using System;
using Android.Runtime;
using Java.Lang;

namespace Com.Solretec.Core.Storage {
    /// <summary>
    /// JavaTypeParameters records Java's T and S for tooling only; the C# methods take and return
    /// plain Java.Lang.Object.
    /// </summary>
    [Register("com/solretec/core/storage/PersistentStorage", "", "Com.Solretec.Core.Storage.IPersistentStorageInvoker")]
    [global::Java.Interop.JavaTypeParameters(new string[] { "T", "S" })]
    public interface IPersistentStorage : IStorage {
	    // Casts of arguments are not checked here; the Java implementation decides what it
	    // accepts.
	    [Register("persistValue", "(Ljava/lang/Object;Ljava/lang/Object;)V", "GetPersistValue_Ljava_lang_Object_Ljava_lang_Object_Handler:Com.Solretec.Core.Storage.IPersistentStorageInvoker, core")]
	    void PersistValue (Java.Lang.Object p0, Java.Lang.Object p1);

	    // The result must be cast by the caller to the Java type it expects.
	    [Register("readPersistedValue", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetReadPersistedValue_Ljava_lang_Object_Handler:Com.Solretec.Core.Storage.IPersistentStorageInvoker, core")]
	    Java.Lang.Object ReadPersistedValue (Java.Lang.Object p0);

	    [Register("removePersistedValue", "(Ljava/lang/Object;)V", "GetRemovePersistedValue_Ljava_lang_Object_Handler:Com.Solretec.Core.Storage.IPersistentStorageInvoker, core")]
	    void RemovePersistedValue (Java.Lang.Object p0);
    }

}
