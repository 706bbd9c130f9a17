/*
 * Wraps the Java BroadcastReceiver com/solretec/core/connection/ConnectivityChangeReceiver, built
 * from a connection change listener, a ConnectionWatchDog and a ConcurrentHandlerHolder. The
 * constructor passes all three to the Java constructor and binds the new object to this peer.
 * OnReceive forwards each broadcast to the Java onReceive. What happens with the broadcast and the
 * three collaborators is left to the Java class.
 */
using System;
using Android.Content;
using Com.Solretec.Core.Handler;
using Java.Interop;

namespace Com.Solretec.Core.Connection
{
    [global::Android.Runtime.Register("com/solretec/core/connection/ConnectivityChangeReceiver", DoNotGenerateAcw = true)]
    public sealed class ConnectivityChangeReceiver : global::Android.Content.BroadcastReceiver
    {
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026", Justification = "XAJavaInterop1 Binding Trimming Warning: (https://learn.microsoft.com/xamarin/android/troubleshooting/trimming-warnings#xajavainterop1)")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026", Justification = "XAJavaInterop1 Binding Trimming Warning: (https://learn.microsoft.com/xamarin/android/troubleshooting/trimming-warnings#xajavainterop1)")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026", Justification = "XAJavaInterop1 Binding Trimming Warning: (https://learn.microsoft.com/xamarin/android/troubleshooting/trimming-warnings#xajavainterop1)")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        internal ConnectivityChangeReceiver(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The signature lists the listener, watchdog and handler holder types in the same order as
        /// the three argument slots below.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "(Lcom/solretec/core/connection/ConnectionChangeListener;Lcom/solretec/core/connection/ConnectionWatchDog;Lcom/solretec/core/handler/ConcurrentHandlerHolder;)V", "")]
        public unsafe ConnectivityChangeReceiver(global::Com.Solretec.Core.Connection.IConnectionChangeListener? connectionChangeListener, global::Com.Solretec.Core.Connection.ConnectionWatchDog? connectionWatchDog, global::Com.Solretec.Core.Handler.ConcurrentHandlerHolder? concurrentHandlerHolder) : base(IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A peer that already has a handle keeps it, and no new Java receiver is created.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                // Each argument is cast to Java.Lang.Object to read its handle. A listener that is
                // not a Java.Lang.Object fails the cast with InvalidCastException, and a null
                // argument becomes a JNI null reference.
                __args [0] = new JniArgumentValue(((global::Java.Lang.Object) connectionChangeListener)?.Handle ?? IntPtr.Zero);
                __args [1] = new JniArgumentValue(((global::Java.Lang.Object) connectionWatchDog)?.Handle ?? IntPtr.Zero);
                __args [2] = new JniArgumentValue(((global::Java.Lang.Object) concurrentHandlerHolder)?.Handle ?? IntPtr.Zero);
                var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/solretec/core/connection/ConnectionChangeListener;Lcom/solretec/core/connection/ConnectionWatchDog;Lcom/solretec/core/handler/ConcurrentHandlerHolder;)V", this.GetType(), __args);
                // SetHandle owns the returned local reference and binds this peer before
                // FinishCreateInstance finishes construction.
                SetHandle(__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Lcom/solretec/core/connection/ConnectionChangeListener;Lcom/solretec/core/connection/ConnectionWatchDog;Lcom/solretec/core/handler/ConcurrentHandlerHolder;)V", this, __args);
            }
            finally
            {
                // The three KeepAlive calls keep the wrappers, and so their Java objects, alive
                // until the JNI constructor calls are done with their handles.
                global::System.GC.KeepAlive(connectionChangeListener);
                global::System.GC.KeepAlive(connectionWatchDog);
                global::System.GC.KeepAlive(concurrentHandlerHolder);
            }
        }

        /// <summary>
        /// The Register attribute ties this override to the Java onReceive with the given
        /// signature, so the managed method and the Java method stay paired.
        /// </summary>
        [global::Android.Runtime.Register("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "")]
        public override unsafe void OnReceive(global::Android.Content.Context? context, global::Android.Content.Intent? intent)
        {
            const string __id = "onReceive.(Landroid/content/Context;Landroid/content/Intent;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args [0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
                // InvokeAbstractVoidMethod makes a virtual JNI call, so the Java class's own
                // onReceive runs with the given context and intent; null arguments pass as JNI
                // nulls.
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps context and intent reachable until the call returns, so their handles stay
                // valid throughout it.
                global::System.GC.KeepAlive(context);
                global::System.GC.KeepAlive(intent);
            }
        }

        /// <summary>
        /// Keyed by the Java class name; resolves the constructor and onReceive ids used above.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/solretec/core/connection/ConnectivityChangeReceiver", typeof(ConnectivityChangeReceiver));
    }
}
