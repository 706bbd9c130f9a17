/*
 * Binds the Java class com/solretec/core/provider/uuid/UUIDProvider so Java instances of it can
 * cross into C#. Everything the peer needs, such as the JNI class handle and the managed type, is
 * read from one static JniPeerMembers table, and the overrides only forward those values to the
 * Java.Lang.Object base. The only constructor takes a raw JNI reference, so an instance always
 * starts out as a wrapper around an existing Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Provider.Uuid {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.provider.uuid']/class[@name='UUIDProvider']"
	/// <summary>
	/// Gives new ids to the SDK.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/core/provider/uuid/UUIDProvider", DoNotGenerateAcw=true)]
	public class UUIDProvider : global::Java.Lang.Object {
		/// <summary>
		/// The JNI name here and in the Register attribute must stay equal; the table resolves the
		/// Java class from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/provider/uuid/UUIDProvider", typeof (UUIDProvider));

		internal static IntPtr class_ref {
			// Raw handle of the Java class, for code that calls JNI directly instead of through
			// _members.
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
		/// Protected, so derived managed types can also wrap a Java reference; transfer decides who
		/// owns it.
		/// </summary>
		protected UUIDProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
