/*
 * Wraps the Java class com/solretec/core/api/AsyncProxy, a generic
 * java.lang.reflect.InvocationHandler built from an API object, a ConcurrentHandlerHolder and a
 * long timeout. The public constructor creates the Java instance through JNI and binds it to this
 * managed peer. Invoke forwards each handler call to the Java invoke method, marshaling the
 * argument array out and back. Every JNI lookup goes through the static _members, and Invoke
 * depends on the handle the constructor sets.
 */
using ConcurrentHandlerHolder = Com.Solretec.Core.Handler.ConcurrentHandlerHolder;
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Lang.Reflect;
using Java.Util.Concurrent;

namespace Com.Solretec.Core.Api
{
    [global::Android.Runtime.Register ("com/solretec/core/api/AsyncProxy", DoNotGenerateAcw=true)]
    [global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
    public sealed class AsyncProxy : global::Java.Lang.Object, global::Java.Lang.Reflect.IInvocationHandler
    {
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026", Justification = "XAJavaInterop1 Binding Trimming Warning: (https://learn.microsoft.com/xamarin/android/troubleshooting/trimming-warnings#xajavainterop1)")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026", Justification = "XAJavaInterop1 Binding Trimming Warning: (https://learn.microsoft.com/xamarin/android/troubleshooting/trimming-warnings#xajavainterop1)")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026", Justification = "XAJavaInterop1 Binding Trimming Warning: (https://learn.microsoft.com/xamarin/android/troubleshooting/trimming-warnings#xajavainterop1)")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        internal AsyncProxy (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // The JNI signature (Object, ConcurrentHandlerHolder, long) fixes the order and types of
        // the three argument slots built below, and the same string is passed to
        // StartCreateInstance and FinishCreateInstance.
        [global::Android.Runtime.Register (".ctor", "(Ljava/lang/Object;Lcom/solretec/core/handler/ConcurrentHandlerHolder;J)V", "")]
        public unsafe AsyncProxy (global::Java.Lang.Object apiObject, global::Com.Solretec.Core.Handler.ConcurrentHandlerHolder handlerHolder, long timeout) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java instance is already bound to this peer, so no second
            // Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            // apiObject becomes a fresh JNI local reference, which the finally block deletes
            // whether or not construction succeeds.
            var native_apiObject = global::Android.Runtime.JNIEnv.ToLocalJniHandle (apiObject);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_apiObject);
                // A null handlerHolder is passed as a JNI null reference instead of failing here.
                __args [1] = new JniArgumentValue (((global::Java.Lang.Object) handlerHolder) == null ? IntPtr.Zero : ((global::Java.Lang.Object) handlerHolder).Handle);
                __args [2] = new JniArgumentValue (timeout);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;Lcom/solretec/core/handler/ConcurrentHandlerHolder;J)V", this.GetType (), __args);
                // SetHandle takes ownership of the local reference from StartCreateInstance,
                // binding this peer to the Java object before FinishCreateInstance runs.
                SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;Lcom/solretec/core/handler/ConcurrentHandlerHolder;J)V", this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_apiObject);
                // KeepAlive keeps the managed wrappers reachable until the JNI calls are done, so
                // their Java references are not released while native code still uses the handles.
                global::System.GC.KeepAlive (apiObject);
                global::System.GC.KeepAlive (handlerHolder);
            }
        }

        [global::Android.Runtime.Register ("invoke", "(Ljava/lang/Object;Ljava/lang/reflect/Method;[Ljava/lang/Object;)Ljava/lang/Object;", "")]
        public unsafe Java.Lang.Object Invoke (Java.Lang.Object proxy, Java.Lang.Reflect.Method method, Java.Lang.Object[] args)
        {
            // The managed array is copied into a new Java Object[]. A null args passes as a null
            // array, and the finally block then skips the copy-back and delete.
            var native_args = global::Android.Runtime.JNIEnv.NewArray (args);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (((global::Java.Lang.Object) proxy) == null ? IntPtr.Zero : ((global::Java.Lang.Object) proxy).Handle);
                __args [1] = new JniArgumentValue (((global::Java.Lang.Object) method) == null ? IntPtr.Zero : ((global::Java.Lang.Object) method).Handle);
                __args [2] = new JniArgumentValue (native_args);
                const string __id = "invoke.(Ljava/lang/Object;Ljava/lang/reflect/Method;[Ljava/lang/Object;)Ljava/lang/Object;";
                // InvokeAbstractObjectMethod makes a virtual call through the cached method id, so
                // the Java implementation of invoke produces the result.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                // GetObject takes over the returned local reference and returns the matching
                // managed peer. The ! only silences nullability, so a Java null still comes back
                // as null.
                return global::Java.Lang.Object.GetObject<Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                if (args != null) {
                    // Copying back makes any element the Java side replaced visible in the
                    // caller's args before the local array reference is freed.
                    global::Android.Runtime.JNIEnv.CopyArray (native_args, args);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_args);
                }
                global::System.GC.KeepAlive (proxy);
                global::System.GC.KeepAlive (method);
                global::System.GC.KeepAlive (args);
            }
        }

        private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/solretec/core/api/AsyncProxy", typeof (AsyncProxy));
    }
}
