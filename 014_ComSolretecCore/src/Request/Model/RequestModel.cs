/*
 * Binds the Java class com/solretec/core/request/model/RequestModel as a managed peer. A single
 * static JniPeerMembers table, keyed by the JNI class name, supplies the class handle for
 * class_ref and ThresholdClass, the managed type for ThresholdType, and itself for the
 * JniPeerMembers override, so the Java.Lang.Object base works against this Java class. The single
 * protected constructor wraps an existing Java reference and leaves room for managed subclasses.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Request.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.request.model']/class[@name='RequestModel']"
	/// <summary>
	/// A request the SDK sends, as it is queued and stored.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/core/request/model/RequestModel", DoNotGenerateAcw=true)]
	public class RequestModel : global::Java.Lang.Object {
		/// <summary>
		/// Static, so the class is resolved once for the type rather than per object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/request/model/RequestModel", typeof (RequestModel));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Without this override the base would use the member table of java/lang/Object
			// instead of this class.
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
			// The managed type bound to the Java class; an instance of a subclass has a different
			// GetType, which the base can detect.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a reference handed over from Java; transfer says whether the peer now owns it.
		/// </summary>
		protected RequestModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
