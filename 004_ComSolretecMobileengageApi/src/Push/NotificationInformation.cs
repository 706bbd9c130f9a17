/*
 * Managed wrapper for the Java NotificationInformation class. It declares no members, so an
 * instance only holds a Java reference and the type data the runtime uses to match it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Mobileengage.Api.Push {

	// The information a NotificationInformationListener receives. Only the type is used here, so the
	// wrapper has no members of its own.
	[Register ("com/solretec/mobileengage/api/push/NotificationInformation", DoNotGenerateAcw=true)]
	public sealed partial class NotificationInformation : global::Java.Lang.Object {
		/// <summary>
		/// Pairs the Java class name with this managed type; the overrides below read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/api/push/NotificationInformation", typeof (NotificationInformation));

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
			// Reports the bound class's own handle, the same value as class_ref, rather than a
			// per-object class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only code in this assembly, or the runtime, can create a wrapper, and only around a
		/// reference that already exists; ownership follows transfer.
		/// </summary>
		internal NotificationInformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
