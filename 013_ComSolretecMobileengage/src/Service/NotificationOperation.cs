/*
 * Represents values of a Java enum from the mobileengage service package. The values live in Java
 * and reach managed code only as wrappers. Because it derives from Java.Lang.Enum, comparing and
 * naming values goes through the inherited Java enum members. The peer-members table gives the
 * class and type lookups the runtime needs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Mobileengage.Service {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.mobileengage.service']/class[@name='NotificationOperation']"
	/// <summary>
	/// What a push does to its notification (a Java enum).
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/mobileengage/service/NotificationOperation", DoNotGenerateAcw=true)]
	public sealed class NotificationOperation : global::Java.Lang.Enum {
		/// <summary>
		/// Keyed by the JNI class path, so the slash-separated name must match the Java enum's
		/// package and class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/service/NotificationOperation", typeof (NotificationOperation));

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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal and the only constructor, so no managed code outside this assembly can make a
		/// new value. Every value seen in C# wraps a constant that already exists in Java.
		/// </summary>
		internal NotificationOperation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
