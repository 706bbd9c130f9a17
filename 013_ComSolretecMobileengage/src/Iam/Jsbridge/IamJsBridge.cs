/*
 * Wraps two Java classes of the in-app message feature, IamJsBridge and JSCommandFactory, in the
 * same way. Each holds a static peer-member table keyed by its Java class name and reports that
 * table and class through its peer properties. Each has only a protected constructor that adopts
 * an existing Java reference. Neither has members of its own, so .NET code can hold and pass these
 * objects but cannot call into them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Mobileengage.Iam.Jsbridge {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.mobileengage.iam.jsbridge']/class[@name='IamJsBridge']"
	/// <summary>
	/// The JavaScript bridge of an in-app message's web view.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/mobileengage/iam/jsbridge/IamJsBridge", DoNotGenerateAcw=true)]
	public class IamJsBridge : global::Java.Lang.Object {
		/// <summary>
		/// This table serves IamJsBridge only; JSCommandFactory keeps its own, so each wrapper
		/// resolves its own Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/iam/jsbridge/IamJsBridge", typeof (IamJsBridge));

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
			// The declared Java class from _members, not the runtime class of the wrapped object.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The class is not sealed and this constructor is protected, so a .NET subclass can chain
		/// to it to wrap a Java reference.
		/// </summary>
		protected IamJsBridge (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.mobileengage.iam.jsbridge']/class[@name='JSCommandFactory']"
	/// <summary>
	/// Makes the commands an in-app message's JavaScript asks for.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/mobileengage/iam/jsbridge/JSCommandFactory", DoNotGenerateAcw=true)]
	public class JSCommandFactory : global::Java.Lang.Object {
		/// <summary>
		/// Keyed by the JSCommandFactory class name. Sharing the bridge's table here would point
		/// class lookups and type checks at the wrong Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/iam/jsbridge/JSCommandFactory", typeof (JSCommandFactory));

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
		/// Adopts an existing Java reference; transfer tells whether the wrapper takes over the
		/// handle or keeps its own reference.
		/// </summary>
		protected JSCommandFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
