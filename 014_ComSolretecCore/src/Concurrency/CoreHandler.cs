/*
 * Binds the Java class com/solretec/core/concurrency/CoreHandler, an android.os.Handler subclass
 * created for a given HandlerThread. The public constructor creates the Java instance through JNI
 * and binds it to this peer. Everything else is inherited from Android.OS.Handler and reached
 * through the JNI class and type that _members supplies.
 */
using System;
using Android.OS;
using Java.Interop;

namespace Com.Solretec.Core.Concurrency
{
    [global::Android.Runtime.Register("com/solretec/core/concurrency/CoreHandler", DoNotGenerateAcw = true)]
    public sealed class CoreHandler : global::Android.OS.Handler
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

        /// <summary>
        /// Runtime entry point for wrapping an existing Java CoreHandler; transfer states who owns
        /// the incoming reference.
        /// </summary>
        internal CoreHandler(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The signature takes a single HandlerThread, matching the one-slot argument array below.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "(Landroid/os/HandlerThread;)V", "")]
        public unsafe CoreHandler(global::Android.OS.HandlerThread? handlerThread) : base(IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // Skipping when a handle already exists keeps a bound peer from getting a second Java
            // object.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // handlerThread is already a Java peer, so its own handle is passed directly and
                // no local reference has to be deleted afterwards; null becomes a JNI null.
                __args [0] = new JniArgumentValue((handlerThread == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handlerThread).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/os/HandlerThread;)V", this.GetType(), __args);
                // SetHandle binds the new Java object to this peer before FinishCreateInstance
                // completes construction.
                SetHandle(__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Landroid/os/HandlerThread;)V", this, __args);
            }
            finally
            {
                // KeepAlive holds handlerThread until the JNI calls return, so its Java reference
                // is not released mid-call.
                global::System.GC.KeepAlive(handlerThread);
            }
        }

        private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/solretec/core/concurrency/CoreHandler", typeof(CoreHandler));
    }
}
