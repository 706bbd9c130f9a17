/*
 * Gives managed code a typed handle on the Java class com/solretec/core/api/ApiProxyKt, which
 * exposes no fields or methods here. Its members only hand the JNI class reference and managed
 * type held in the static _members to the Java.Lang.Object machinery. Instances therefore arise
 * only by wrapping existing Java references through the internal constructor.
 */
using System;

namespace Com.Solretec.Core.Api
{
    /// <summary>
    /// DoNotGenerateAcw keeps the Android build from emitting a Java callable wrapper, because the
    /// Java class of this name already exists and this type only mirrors it.
    /// </summary>
    [global::Android.Runtime.Register("com/solretec/core/api/ApiProxyKt", DoNotGenerateAcw = true)]
    public sealed class ApiProxyKt : global::Java.Lang.Object
    {
        /// <summary>
        /// Resolves to the JNI class reference that _members looks up for the registered Java class
        /// name; new hides the base class_ref.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returning the shared _members lets the runtime resolve members of this type against the
        /// ApiProxyKt Java class.
        /// </summary>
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
        /// Used when the runtime wraps an existing Java object; transfer decides whether this peer
        /// takes over the passed reference or leaves it with the caller.
        /// </summary>
        internal ApiProxyKt(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/solretec/core/api/ApiProxyKt", typeof(ApiProxyKt));
    }
}
