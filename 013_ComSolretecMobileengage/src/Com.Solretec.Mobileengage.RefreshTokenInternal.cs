/*
 * Gives .NET views of two Java types from the marketing SDK. One is the interface
 * com.solretec.mobileengage.RefreshTokenInternal, whose Java objects are wrapped by the
 * IRefreshTokenInternalInvoker that the Register attribute names. The other is the sealed class
 * MobileEngageRequestContext, which has no members beyond the peer properties every wrapper needs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Mobileengage {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.mobileengage']/interface[@name='RefreshTokenInternal']"
	/// <summary>
	/// Refreshes the contact token; IRefreshTokenInternalInvoker wraps Java instances.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/mobileengage/RefreshTokenInternal", "", "Com.Solretec.Mobileengage.IRefreshTokenInternalInvoker")]
	public partial interface IRefreshTokenInternal : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.mobileengage']/class[@name='MobileEngageRequestContext']"
	/// <summary>
	/// What the request payloads are built from (application code, contact, session ...).
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/mobileengage/MobileEngageRequestContext", DoNotGenerateAcw=true)]
	public sealed class MobileEngageRequestContext : global::Java.Lang.Object {
		/// <summary>
		/// Peer-member table keyed by the Java class name. class_ref, JniPeerMembers,
		/// ThresholdClass and ThresholdType all read from it, so the four always agree.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/MobileEngageRequestContext", typeof (MobileEngageRequestContext));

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
			// The declared Java class, taken from _members just as class_ref is, not the runtime
			// class of a wrapped object.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so only the runtime makes these wrappers, and only from an existing Java
		/// reference; transfer says whether ownership of the handle passes to the new object.
		/// </summary>
		internal MobileEngageRequestContext (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
