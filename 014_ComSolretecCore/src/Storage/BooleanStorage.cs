/*
 * Binds a sealed Java storage class for boolean values, built from a storage key and a
 * SharedPreferences store. The constructor creates the Java object through JNI and binds it to
 * this peer, and the other members call into that object. Key reads the key as a string, while
 * PersistValue, ReadPersistedValue and RemovePersistedValue each take the store explicitly and
 * overload, rather than override, the object-typed methods of AbstractStorage. Their Register
 * attributes name no connector, so Java calls to them are not routed to managed code.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Storage
{
    /// <summary>
    /// <para>A storage object to handle <c>Boolean</c> values. </para>
    /// </summary>
    /// <remarks>
    /// <para>A storage object to handle <c>Boolean</c> values.  
    ///           The value of the storage will be persisted using SharedPreferences.</para>
    /// </remarks>
    [global::Android.Runtime.Register("com/solretec/core/storage/BooleanStorage", DoNotGenerateAcw = true)]
    public sealed class BooleanStorage : global::Com.Solretec.Core.Storage.AbstractStorage
    {
        /// <summary>
        /// Member table for the Java BooleanStorage class, distinct from the one in
        /// AbstractStorage, so calls here resolve against this class's methods.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/storage/BooleanStorage", typeof (BooleanStorage));

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java BooleanStorage; being internal, outside code creates instances
        /// only through the public constructor.
        /// </summary>
        internal BooleanStorage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.core.storage']/class[@name='BooleanStorage']/constructor[@name='BooleanStorage' and count(parameter)=2 and parameter[1][@type='com.solretec.core.storage.StorageKey'] and parameter[2][@type='android.content.SharedPreferences']]"
        [Register (".ctor", "(Lcom/solretec/core/storage/StorageKey;Landroid/content/SharedPreferences;)V", "")]
        public unsafe BooleanStorage (global::Com.Solretec.Core.Storage.IStorageKey? key, global::Android.Content.ISharedPreferences? store) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when this peer is already bound to a Java object.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // Both arguments pass their existing handles directly, so no local reference is
                // created or deleted; null becomes a null reference and the Java constructor
                // decides whether that is accepted.
                __args [0] = new JniArgumentValue (key == null ? IntPtr.Zero : ((global::Java.Lang.Object) key).Handle);
                __args [1] = new JniArgumentValue ((store == null) ? IntPtr.Zero : ((global::Java.Lang.Object) store).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/solretec/core/storage/StorageKey;Landroid/content/SharedPreferences;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/solretec/core/storage/StorageKey;Landroid/content/SharedPreferences;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (key);
                global::System.GC.KeepAlive (store);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.storage']/class[@name='BooleanStorage']/method[@name='getKey' and count(parameter)=0]"
        public unsafe string? Key {
            [Register ("getKey", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getKey.()Ljava/lang/String;";

                try {
                    // Nonvirtual call, resolved on BooleanStorage itself; JNIEnv.GetString copies
                    // the Java string into a managed one and releases the returned local
                    // reference.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.storage']/class[@name='BooleanStorage']/method[@name='persistValue' and count(parameter)=2 and parameter[1][@type='android.content.SharedPreferences'] and parameter[2][@type='boolean']]"
        [Register ("persistValue", "(Landroid/content/SharedPreferences;Z)V", "")]
        public unsafe void PersistValue (global::Android.Content.ISharedPreferences? store, bool value)
        {
            const string __id = "persistValue.(Landroid/content/SharedPreferences;Z)V";

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((store == null) ? IntPtr.Zero : ((global::Java.Lang.Object) store).Handle);
                // The bool is passed as a JNI boolean, matching the Z in the signature, while
                // store travels as its existing handle.
                __args [1] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (store);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.storage']/class[@name='BooleanStorage']/method[@name='readPersistedValue' and count(parameter)=1 and parameter[1][@type='android.content.SharedPreferences']]"
        [Register ("readPersistedValue", "(Landroid/content/SharedPreferences;)Ljava/lang/Boolean;", "")]
        public unsafe global::Java.Lang.Boolean? ReadPersistedValue (global::Android.Content.ISharedPreferences? store)
        {
            const string __id = "readPersistedValue.(Landroid/content/SharedPreferences;)Ljava/lang/Boolean;";

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((store == null) ? IntPtr.Zero : ((global::Java.Lang.Object) store).Handle);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                // The result is a boxed Java Boolean rather than a bool, so it can be null and
                // must be checked before use.
                return global::Java.Lang.Object.GetObject<Java.Lang.Boolean>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (store);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.storage']/class[@name='BooleanStorage']/method[@name='removePersistedValue' and count(parameter)=1 and parameter[1][@type='android.content.SharedPreferences']]"
        [Register ("removePersistedValue", "(Landroid/content/SharedPreferences;)V", "")]
        public unsafe void RemovePersistedValue (global::Android.Content.ISharedPreferences? store)
        {
            const string __id = "removePersistedValue.(Landroid/content/SharedPreferences;)V";

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((store == null) ? IntPtr.Zero : ((global::Java.Lang.Object) store).Handle);
                // Store is passed as its handle; KeepAlive holds the wrapper until the JNI call
                // returns.
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (store);
            }
        }
    }
}
