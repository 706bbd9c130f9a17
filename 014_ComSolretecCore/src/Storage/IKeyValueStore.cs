using Android.Runtime;

namespace Com.Solretec.Core.Storage {
    /// <summary>
    /// Binds the Java interface of the same name. The Invoker type named here must exist in this
    /// assembly, or Java objects cannot be wrapped as this interface.
    /// </summary>
    [Register("com/solretec/core/storage/KeyValueStore", "", "Com.Solretec.Core.Storage.IKeyValueStoreInvoker")]
    public interface IKeyValueStore : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	    bool IsEmpty {
	        [Register ("isEmpty", "()Z", "GetIsEmptyHandler:Com.Solretec.Core.Storage.IKeyValueStoreInvoker, core")]
	        get;
	    }
	    int Size {
	        [Register ("getSize", "()I", "GetGetSizeHandler:Com.Solretec.Core.Storage.IKeyValueStoreInvoker, core")]
	        get;
	    }

	    [Register ("clear", "()V", "GetClearHandler:Com.Solretec.Core.Storage.IKeyValueStoreInvoker, core")]
	    void Clear ();

	    /// <summary>
	    /// JNI signature "(Ljava/lang/String;)Z" returns a primitive boolean, so a missing key
	    /// cannot come back as null here; what value it yields is up to the Java side.
	    /// </summary>
	    [Register ("getBoolean", "(Ljava/lang/String;)Z", "GetGetBoolean_Ljava_lang_String_Handler:Com.Solretec.Core.Storage.IKeyValueStoreInvoker, core")]
	    bool GetBoolean (string p0);

	    [Register ("getDouble", "(Ljava/lang/String;)D", "GetGetDouble_Ljava_lang_String_Handler:Com.Solretec.Core.Storage.IKeyValueStoreInvoker, core")]
	    double GetDouble (string p0);

	    [Register ("getFloat", "(Ljava/lang/String;)F", "GetGetFloat_Ljava_lang_String_Handler:Com.Solretec.Core.Storage.IKeyValueStoreInvoker, core")]
	    float GetFloat (string p0);

	    /// <summary>
	    /// The return type "I" is a 32-bit Java int and maps to C# int; "J" below maps to long.
	    /// </summary>
	    [Register ("getInt", "(Ljava/lang/String;)I", "GetGetInt_Ljava_lang_String_Handler:Com.Solretec.Core.Storage.IKeyValueStoreInvoker, core")]
	    int GetInt (string p0);

	    [Register ("getLong", "(Ljava/lang/String;)J", "GetGetLong_Ljava_lang_String_Handler:Com.Solretec.Core.Storage.IKeyValueStoreInvoker, core")]
	    long GetLong (string p0);

	    /// <summary>
	    /// Only this getter returns a reference type, so it is the one read that can hand back
	    /// null.
	    /// </summary>
	    [Register ("getString", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetString_Ljava_lang_String_Handler:Com.Solretec.Core.Storage.IKeyValueStoreInvoker, core")]
	    string GetString (string p0);

	    [Register ("putBoolean", "(Ljava/lang/String;Z)V", "GetPutBoolean_Ljava_lang_String_ZHandler:Com.Solretec.Core.Storage.IKeyValueStoreInvoker, core")]
	    void PutBoolean (string p0, bool p1);

	    [Register ("putDouble", "(Ljava/lang/String;D)V", "GetPutDouble_Ljava_lang_String_DHandler:Com.Solretec.Core.Storage.IKeyValueStoreInvoker, core")]
	    void PutDouble (string p0, double p1);

	    [Register ("putFloat", "(Ljava/lang/String;F)V", "GetPutFloat_Ljava_lang_String_FHandler:Com.Solretec.Core.Storage.IKeyValueStoreInvoker, core")]
	    void PutFloat (string p0, float p1);

	    [Register ("putInt", "(Ljava/lang/String;I)V", "GetPutInt_Ljava_lang_String_IHandler:Com.Solretec.Core.Storage.IKeyValueStoreInvoker, core")]
	    void PutInt (string p0, int p1);

	    [Register ("putLong", "(Ljava/lang/String;J)V", "GetPutLong_Ljava_lang_String_JHandler:Com.Solretec.Core.Storage.IKeyValueStoreInvoker, core")]
	    void PutLong (string p0, long p1);

	    /// <summary>
	    /// The Java name, the signature and the handler name must change together; a mismatch fails
	    /// only at runtime when the method is bound.
	    /// </summary>
	    [Register ("putString", "(Ljava/lang/String;Ljava/lang/String;)V", "GetPutString_Ljava_lang_String_Ljava_lang_String_Handler:Com.Solretec.Core.Storage.IKeyValueStoreInvoker, core")]
	    void PutString (string p0, string p1);

	    /// <summary>
	    /// Removes one key; Clear above drops every entry.
	    /// </summary>
	    [Register ("remove", "(Ljava/lang/String;)V", "GetRemove_Ljava_lang_String_Handler:Com.Solretec.Core.Storage.IKeyValueStoreInvoker, core")]
	    void Remove (string p0);
    }
}
