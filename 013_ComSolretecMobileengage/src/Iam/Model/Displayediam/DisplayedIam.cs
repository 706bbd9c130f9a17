/*
 * Wraps a Java object of the in-app model class DisplayedIam so managed code can hold it and pass
 * it on. Apart from the JNI plumbing, the type has no members of its own. The static peer-members
 * table supplies the Java class for class_ref, JniPeerMembers and ThresholdClass, and it supplies
 * the managed type for ThresholdType.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Mobileengage.Iam.Model.Displayediam {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.mobileengage.iam.model.displayediam']/class[@name='DisplayedIam']"
	/// <summary>
	/// A record that an in-app message was shown, sent with the next request.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/mobileengage/iam/model/displayediam/DisplayedIam", DoNotGenerateAcw=true)]
	public sealed class DisplayedIam : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/iam/model/displayediam/DisplayedIam", typeof (DisplayedIam));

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
		/// The only constructor wraps an object that already exists in Java, and it is internal, so
		/// only the runtime and this assembly create wrappers. The transfer argument tells the
		/// wrapper whether it takes over the given reference, for example a local one, or only
		/// copies it.
		/// </summary>
		internal DisplayedIam (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
