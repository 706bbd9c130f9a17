/*
 * Lets managed code call a Java object that implements
 * com/solretec/core/connection/ConnectionChangeListener but has no managed implementation of its
 * own. The constructor checks the handle against the interface and keeps a global reference to the
 * object's actual class. OnConnectionChanged uses that reference to look up and cache the method
 * id before calling it, and Dispose frees it. The static n_ method runs the other way, turning a
 * Java call into a call on the managed listener peer.
 */
using Android.Runtime;
using Java.Interop;
using System;

#region Namespace Aliases
// The following type aliases were added by the binding generator.
// The intent is to resolve ambiguity between namespace and type names.
using ConnectionState = global::Com.Solretec.Core.Connection.ConnectionState;
#endregion

namespace Com.Solretec.Core.Connection
{
    [global::Android.Runtime.Register("com/solretec/core/connection/ConnectionChangeListener", DoNotGenerateAcw = true)]
    internal class IConnectionChangeListenerInvoker : global::Java.Lang.Object, global::Com.Solretec.Core.Connection.IConnectionChangeListener
    {
        /// <summary>
        /// Per-instance global reference to the wrapped object's runtime class, not the interface;
        /// it is valid from construction until Dispose.
        /// </summary>
        private IntPtr class_ref;

        private static Delegate? cb_onConnectionChanged_Lcom_solretec_core_connection_ConnectionState_Z;
        /// <summary>
        /// Method id cached per instance on the first OnConnectionChanged call; zero means it has
        /// not been looked up yet.
        /// </summary>
        private IntPtr id_onConnectionChanged_Lcom_solretec_core_connection_ConnectionState_Z;
        private static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass => class_ref;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        public static global::Com.Solretec.Core.Connection.IConnectionChangeListener? GetObject(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Connection.IConnectionChangeListener>(handle, transfer);
        }

        static IntPtr Validate(IntPtr handle)
        {
            // Runs before the base constructor binds the handle, so a Java object of another type
            // is rejected with InvalidCastException instead of being wrapped.
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException($"Unable to convert instance of type '{(global::Android.Runtime.JNIEnv.GetClassNameFromInstance(handle))}' to type 'com.solretec.core.connection.ConnectionChangeListener'.");
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Deleting the global class reference and then zeroing the field makes a second
            // Dispose skip the delete.
            if (this.class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IConnectionChangeListenerInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference, which is promoted to a global one and then
            // released, so the class reference outlives this JNI frame.
            IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass(Handle);
            class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef(local_ref);
            global::Android.Runtime.JNIEnv.DeleteLocalRef(local_ref);
        }

        static Delegate GetOnConnectionChanged_Lcom_solretec_core_connection_ConnectionState_ZHandler()
        {
            // The marshaling delegate is created once and then reused from the static field.
            if (cb_onConnectionChanged_Lcom_solretec_core_connection_ConnectionState_Z == null)
                cb_onConnectionChanged_Lcom_solretec_core_connection_ConnectionState_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLZ_V)n_OnConnectionChanged_Lcom_solretec_core_connection_ConnectionState_Z);
            return cb_onConnectionChanged_Lcom_solretec_core_connection_ConnectionState_Z;
        }

        static void n_OnConnectionChanged_Lcom_solretec_core_connection_ConnectionState_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_connectionState, bool isConnected)
        {
            // DoNotTransfer is used because JNI owns both incoming references, and the peers found
            // or made for them must not free them.
            global::Com.Solretec.Core.Connection.IConnectionChangeListener __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Connection.IConnectionChangeListener>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            ConnectionState? connectionState = global::Java.Lang.Object.GetObject<ConnectionState>(native_connectionState, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // A null Java state still reaches the listener as null despite the !.
            __this.OnConnectionChanged(connectionState!, isConnected);
        }

        public unsafe void OnConnectionChanged(global::Com.Solretec.Core.Connection.ConnectionState connectionState, bool isConnected)
        {
            if (id_onConnectionChanged_Lcom_solretec_core_connection_ConnectionState_Z == IntPtr.Zero)
                id_onConnectionChanged_Lcom_solretec_core_connection_ConnectionState_Z = JNIEnv.GetMethodID(class_ref, "onConnectionChanged", "(Lcom/solretec/core/connection/ConnectionState;Z)V");
            JValue* __args = stackalloc JValue[2];
            // A null connectionState passes as a JNI null; isConnected is marshaled as a Java
            // boolean.
            __args [0] = new JValue (((global::Java.Lang.Object) connectionState)?.Handle ?? IntPtr.Zero);
            __args [1] = new JValue (isConnected);
            // CallVoidMethod invokes onConnectionChanged on the wrapped Java object with the
            // two-slot argument block.
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object) this).Handle, id_onConnectionChanged_Lcom_solretec_core_connection_ConnectionState_Z, __args);
        }

        private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/solretec/core/connection/ConnectionChangeListener", typeof(IConnectionChangeListenerInvoker));
    }
}
