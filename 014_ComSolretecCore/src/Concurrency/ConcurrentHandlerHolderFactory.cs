/*
 * Exposes the Java singleton com/solretec/core/concurrency/ConcurrentHandlerHolderFactory and its
 * create method to managed code. Instance reads the static Java field INSTANCE on every access and
 * maps it to a managed peer. Create asks that Java object for a new ConcurrentHandlerHolder. Both
 * go through the static _members, and with no public constructor, callers reach the factory only
 * through Instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Concurrency
{
    [global::Android.Runtime.Register("com/solretec/core/concurrency/ConcurrentHandlerHolderFactory", DoNotGenerateAcw = true)]
    public sealed class ConcurrentHandlerHolderFactory : global::Java.Lang.Object
    {
        /// <summary>
        /// Each get performs a fresh JNI static field read. GetObject reuses a peer already
        /// registered for that Java object or creates one, and takes over the local reference.
        /// </summary>
        [global::Android.Runtime.Register ("INSTANCE")]
        public static global::Com.Solretec.Core.Concurrency.ConcurrentHandlerHolderFactory Instance {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026", Justification = "XAJavaInterop1 Binding Trimming Warning: (https://learn.microsoft.com/xamarin/android/troubleshooting/trimming-warnings#xajavainterop1)")]
            get {
                const string __id = "INSTANCE.Lcom/solretec/core/concurrency/ConcurrentHandlerHolderFactory;";
                // The ! only hides nullability; a null INSTANCE field surfaces as null.
                return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Concurrency.ConcurrentHandlerHolderFactory>(_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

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
        /// Only the runtime builds instances, by wrapping a Java reference such as the one INSTANCE
        /// yields.
        /// </summary>
        internal ConcurrentHandlerHolderFactory(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.concurrency']/class[@name='ConcurrentHandlerHolderFactory']/method[@name='create' and count(parameter)=0]"
        [global::Android.Runtime.Register("create", "()Lcom/solretec/core/handler/ConcurrentHandlerHolder;", "")]
        public unsafe global::Com.Solretec.Core.Handler.ConcurrentHandlerHolder Create()
        {
            // The id pairs the Java method name with its JNI signature, which _members uses to
            // look up and cache the method id.
            const string __id = "create.()Lcom/solretec/core/handler/ConcurrentHandlerHolder;";
            // The call is non-virtual, which fits a sealed class with no managed subclasses. null
            // is passed because create takes no arguments, and the returned local reference is
            // handed to the ConcurrentHandlerHolder peer.
            return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Handler.ConcurrentHandlerHolder>(_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
        }

        /// <summary>
        /// Shared by all instances; resolves the Java class and caches the field and method ids
        /// named by the __id strings above.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/solretec/core/concurrency/ConcurrentHandlerHolderFactory", typeof(ConcurrentHandlerHolderFactory));
    }
}
