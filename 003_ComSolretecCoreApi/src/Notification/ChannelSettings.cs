/*
 * Managed wrapper for the Java ChannelSettings class. It adds no fields or methods, so it only
 * carries a Java reference along with the type data that the runtime's lookups need.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Api.Notification {
  /// <summary>
  /// One notification channel's settings, as INotificationSettings lists them. Only the type is
  /// used here, so the wrapper has no members of its own.
  /// </summary>
  [global::Android.Runtime.Register ("com/solretec/core/api/notification/ChannelSettings", DoNotGenerateAcw=true)]
  public sealed class ChannelSettings : global::Java.Lang.Object {
    /// <summary>
    /// Holds the Java class name and the managed type; JniPeerMembers and ThresholdType return
    /// values taken from it.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/api/notification/ChannelSettings", typeof (ChannelSettings));

    internal static IntPtr class_ref {
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get { return _members; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass {
      // Unlike the interface invokers, ThresholdClass here is the bound class itself rather than
      // the runtime class of each object.
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType {
      get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Internal, so wrappers are made only inside this assembly or by the runtime, always from an
    /// existing Java reference; transfer says whether the wrapper takes over that reference.
    /// </summary>
    internal ChannelSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
  }
}
