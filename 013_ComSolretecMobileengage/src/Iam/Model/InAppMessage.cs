/*
 * Gives managed code a handle on a Java InAppMessage object without exposing any of its fields or
 * methods. The shared peer-members table resolves the Java class by its JNI name and feeds it to
 * class_ref, JniPeerMembers and ThresholdClass. ThresholdType reports this managed type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Mobileengage.Iam.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.mobileengage.iam.model']/class[@name='InAppMessage']"
	/// <summary>
	/// An in-app message as it is shown.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/mobileengage/iam/model/InAppMessage", DoNotGenerateAcw=true)]
	public sealed class InAppMessage : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/iam/model/InAppMessage", typeof (InAppMessage));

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
		/// This is the type's only constructor, and it wraps a Java object that already exists. It
		/// is internal, so code outside this assembly never creates one. The transfer argument
		/// decides whether the wrapper takes over the incoming reference or copies it.
		/// </summary>
		internal InAppMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
