/*
 * Binds the Java class com/solretec/core/response/ResponseModel as a managed peer type, marked
 * DoNotGenerateAcw since the Java side is not generated from C#. One static JniPeerMembers table
 * serves all instances: class_ref and ThresholdClass read its class handle, ThresholdType its
 * managed type, and the JniPeerMembers override returns the table itself so the Java.Lang.Object
 * base resolves members on this Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Response {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.response']/class[@name='ResponseModel']"
	/// <summary>
	/// A response to one of the SDK's requests.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/core/response/ResponseModel", DoNotGenerateAcw=true)]
	public class ResponseModel : global::Java.Lang.Object {
		/// <summary>
		/// Resolves the Java class from this JNI name, which has to match the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/response/ResponseModel", typeof (ResponseModel));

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
			// Java.Lang.Object uses this handle with ThresholdType to tell this bound type from a
			// managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; being protected, it also lets managed code derive from
		/// this class.
		/// </summary>
		protected ResponseModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
