/*
 * Exposes a Java storage class, parameterized in Java by T and S, to managed code as a JNI peer.
 * Managed calls such as Get or Set marshal their arguments into JNI values and invoke the Java
 * method through the shared _members table. Java calls into the overridable methods arrive through
 * static n_ callbacks, which look up the managed peer and dispatch to its virtual method, so a
 * managed override runs. Each callback delegate is built on first request by the Get...Handler
 * that the Register attribute names, and is then reused. A nested invoker subclass supplies a
 * concrete type for wrapping Java instances of this abstract class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Storage
{
    /// <summary>
    /// <para>Abstract representation of a persisted data</para>
    /// </summary>
    /// <remarks>
    /// <para>Abstract representation of a persisted data</para>
    /// </remarks>
    [global::Android.Runtime.Register("com/solretec/core/storage/AbstractStorage", DoNotGenerateAcw = true)]
    [global::Java.Interop.JavaTypeParameters(new global::System.String[] {"T","S"})]
    public abstract class AbstractStorage : global::Java.Lang.Object, IPersistentStorage
    {
        // Holds the delegate for the Java get callback; it stays null until GetGetHandler first
        // runs.
        static Delegate? cb_get;
#pragma warning disable 0169
        // Named as the connector in Get's Register attribute; it wraps n_Get with
        // JNINativeWrapper.CreateDelegate and stores the result in cb_get, so later lookups return
        // the same delegate.
        static Delegate GetGetHandler() {
            if (cb_get is null)
                cb_get = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_Get);
            return cb_get;
        }

        static IntPtr n_Get(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer leaves the incoming this reference owned by the Java caller. The call
            // goes through the virtual Get, so a managed override runs, and its result is turned
            // into a new local reference that Java receives as the return value.
            return JNIEnv.ToLocalJniHandle( Java.Lang.Object.GetObject<Com.Solretec.Core.Storage.AbstractStorage>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Get() );
        }
#pragma warning restore 0169

        static Delegate? cb_remove;
#pragma warning disable 0169
        static Delegate GetRemoveHandler() {
            if (cb_remove is null)
                cb_remove = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_Remove);
            return cb_remove;
        }

        static void n_Remove(IntPtr jnienv, IntPtr native__this)
        {
            // Same peer lookup as n_Get; Remove returns nothing, so nothing is handed back to
            // Java.
            Java.Lang.Object.GetObject<Com.Solretec.Core.Storage.AbstractStorage>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Remove();
        }
#pragma warning restore 0169

        static Delegate? cb_set_Ljava_lang_Object_;
#pragma warning disable 0169
        static Delegate GetSet_Ljava_lang_Object_Handler() {
            if (cb_set_Ljava_lang_Object_ is null)
                cb_set_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_Set_Ljava_lang_Object_);
            return cb_set_Ljava_lang_Object_;
        }

        static void n_Set_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_item)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Solretec.Core.Storage.AbstractStorage>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The argument is looked up without taking ownership, like the target; a zero item
            // reference gives a null item passed on to Set.
            var item = global::Java.Lang.Object.GetObject<Java.Lang.Object>(native_item, JniHandleOwnership.DoNotTransfer);
            __this.Set(item);
        }
#pragma warning restore 0169

        static Delegate? cb_persistValue_Ljava_lang_Object_Ljava_lang_Object_;
#pragma warning disable 0169
        static Delegate GetPersistValue_Ljava_lang_Object_Ljava_lang_Object_Handler() {
            if (cb_persistValue_Ljava_lang_Object_Ljava_lang_Object_ is null)
                cb_persistValue_Ljava_lang_Object_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_PersistValue_Ljava_lang_Object_Ljava_lang_Object_);
            return cb_persistValue_Ljava_lang_Object_Ljava_lang_Object_;
        }

        // Receives the two Java arguments of persistValue and forwards them, in the same order, to
        // the virtual PersistValue.
        static void n_PersistValue_Ljava_lang_Object_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_new_p0, IntPtr native_new_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Solretec.Core.Storage.AbstractStorage>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var new_p0 = global::Java.Lang.Object.GetObject<Java.Lang.Object>(native_new_p0, JniHandleOwnership.DoNotTransfer);
            var new_p1 = global::Java.Lang.Object.GetObject<Java.Lang.Object>(native_new_p1, JniHandleOwnership.DoNotTransfer);
            __this.PersistValue(new_p0, new_p1);
        }
#pragma warning restore 0169

        static Delegate? cb_readPersistedValue_Ljava_lang_Object_;
#pragma warning disable 0169
        static Delegate GetReadPersistedValue_Ljava_lang_Object_Handler() {
            if (cb_readPersistedValue_Ljava_lang_Object_ is null)
                cb_readPersistedValue_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_ReadPersistedValue_Ljava_lang_Object_);
            return cb_readPersistedValue_Ljava_lang_Object_;
        }

        static IntPtr n_ReadPersistedValue_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_new_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Solretec.Core.Storage.AbstractStorage>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var new_p0 = global::Java.Lang.Object.GetObject<Java.Lang.Object>(native_new_p0, JniHandleOwnership.DoNotTransfer);
            // The object returned by ReadPersistedValue becomes a local reference for Java; a null
            // result becomes a null reference.
            return JNIEnv.ToLocalJniHandle( __this.ReadPersistedValue(new_p0) );
        }
#pragma warning restore 0169

        static Delegate? cb_removePersistedValue_Ljava_lang_Object_;
#pragma warning disable 0169
        static Delegate GetRemovePersistedValue_Ljava_lang_Object_Handler() {
            if (cb_removePersistedValue_Ljava_lang_Object_ is null)
                cb_removePersistedValue_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_RemovePersistedValue_Ljava_lang_Object_);
            return cb_removePersistedValue_Ljava_lang_Object_;
        }

        static void n_RemovePersistedValue_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_new_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Solretec.Core.Storage.AbstractStorage>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var new_p0 = global::Java.Lang.Object.GetObject<Java.Lang.Object>(native_new_p0, JniHandleOwnership.DoNotTransfer);
            // Forwards the single argument to the virtual RemovePersistedValue, so a managed
            // override handles the Java call.
            __this.RemovePersistedValue(new_p0);
        }
#pragma warning restore 0169

        // Binds this class to its Java class name; every Invoke and CreateInstance call in the
        // class resolves JNI method IDs through it, keyed by the name-and-signature strings held
        // in each __id.
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/storage/AbstractStorage", typeof (AbstractStorage));

        // JNI class reference of the Java class, read from _members; new hides the base class's
        // member of the same name.
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // JniPeerMembers, ThresholdClass and ThresholdType all come from the same _members
            // table, pairing the Java class with this managed type.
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

        // Wraps an already existing Java object; transfer says whether this peer takes over the
        // given reference.
        protected AbstractStorage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.core.storage']/class[@name='AbstractStorage']/constructor[@name='AbstractStorage' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
        [Register (".ctor", "(Ljava/lang/Object;)V", "")]
        public unsafe AbstractStorage (global::Java.Lang.Object? store) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means this peer is already bound to a Java object, so creating
            // another one here would leave two Java instances.
            if (Handle != IntPtr.Zero)
                return;

            // ToLocalJniHandle makes a new local reference for store (zero for null), which is why
            // the finally block deletes it.
            IntPtr native_store = JNIEnv.ToLocalJniHandle (store);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_store);
                // Creation is split in two: StartCreateInstance yields the new Java object,
                // SetHandle binds it to this peer and takes over the local reference, and
                // FinishCreateInstance then completes construction with the same argument.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_store);
                // Keeps store reachable until after the JNI calls, so its Java object is not
                // released while they are in progress.
                global::System.GC.KeepAlive (store);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.storage']/class[@name='AbstractStorage']/method[@name='get' and count(parameter)=0]"
        [Register ("get", "()Ljava/lang/Object;", "GetGetHandler")]
        public virtual unsafe global::Java.Lang.Object? Get ()
        {
            // The id joins the Java method name and its JNI signature; _members resolves it to a
            // method ID.
            const string __id = "get.()Ljava/lang/Object;";

            try {
                // Virtual dispatch on the Java side, so a Java subclass's get runs; GetObject
                // takes ownership of the returned local reference and yields null when Java
                // returns null.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<Java.Lang.Object>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.storage']/class[@name='AbstractStorage']/method[@name='remove' and count(parameter)=0]"
        [Register ("remove", "()V", "GetRemoveHandler")]
        public virtual unsafe void Remove ()
        {
            const string __id = "remove.()V";

            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.storage']/class[@name='AbstractStorage']/method[@name='set' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
        [Register ("set", "(Ljava/lang/Object;)V", "GetSet_Ljava_lang_Object_Handler")]
        public virtual unsafe void Set (global::Java.Lang.Object? item)
        {
            const string __id = "set.(Ljava/lang/Object;)V";

            // Unlike PersistValue below, the argument here gets its own local reference, which
            // must be deleted after the call.
            IntPtr native_item = JNIEnv.ToLocalJniHandle (item);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_item);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_item);
                global::System.GC.KeepAlive (item);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.storage']/class[@name='AbstractStorage']/method[@name='persistValue' and count(parameter)=2 and parameter[1][@type='T'] and parameter[2][@type='S']]"
        [Register ("persistValue", "(Ljava/lang/Object;Ljava/lang/Object;)V", "GetPersistValue_Ljava_lang_Object_Ljava_lang_Object_Handler")]
        public virtual unsafe void PersistValue (global::Java.Lang.Object? new_p0, global::Java.Lang.Object? new_p1)
        {
            const string __id = "persistValue.(Ljava/lang/Object;Ljava/lang/Object;)V";

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // These arguments reuse the wrappers' existing handles instead of new local
                // references, so only KeepAlive is needed afterwards; a null argument reaches Java
                // as a null reference.
                __args [0] = new JniArgumentValue ((new_p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) new_p0).Handle);
                __args [1] = new JniArgumentValue ((new_p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) new_p1).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (new_p0);
                global::System.GC.KeepAlive (new_p1);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.storage']/class[@name='AbstractStorage']/method[@name='readPersistedValue' and count(parameter)=1 and parameter[1][@type='T']]"
        [Register ("readPersistedValue", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetReadPersistedValue_Ljava_lang_Object_Handler")]
        public virtual unsafe global::Java.Lang.Object? ReadPersistedValue (global::Java.Lang.Object? new_p0)
        {
            const string __id = "readPersistedValue.(Ljava/lang/Object;)Ljava/lang/Object;";

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((new_p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) new_p0).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Ownership of the returned local reference passes to the wrapper that GetObject
                // returns.
                return global::Java.Lang.Object.GetObject<Java.Lang.Object>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (new_p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.storage']/class[@name='AbstractStorage']/method[@name='removePersistedValue' and count(parameter)=1 and parameter[1][@type='T']]"
        [Register ("removePersistedValue", "(Ljava/lang/Object;)V", "GetRemovePersistedValue_Ljava_lang_Object_Handler")]
        public virtual unsafe void RemovePersistedValue (global::Java.Lang.Object? new_p0)
        {
            const string __id = "removePersistedValue.(Ljava/lang/Object;)V";

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((new_p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) new_p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (new_p0);
            }
        }
    }

    /// <summary>
    /// Concrete subclass with the (IntPtr, JniHandleOwnership) constructor, giving the runtime a
    /// type it can instantiate when a Java AbstractStorage instance must be wrapped, since the
    /// abstract class itself cannot be.
    /// </summary>
    [global::Android.Runtime.Register ("com/solretec/core/storage/AbstractStorage", DoNotGenerateAcw=true)]
    internal class AbstractStorageInvoker : AbstractStorage {

        public AbstractStorageInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Separate member table keyed to the invoker type while naming the same Java class, so
        /// ThresholdType reports the invoker.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/storage/AbstractStorage", typeof (AbstractStorageInvoker));
    }
}
