/*
 * Wraps the Java nested class PushApi$DefaultImpls as a sealed managed peer with the usual cached
 * member lookup and threshold overrides. It has no public constructor, so instances come only from
 * the runtime wrapping an existing Java reference. The push package lookup in __TypeRegistrations
 * maps this Java name to this type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Push
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.push']/interface[@name='PushApi.DefaultImpls']"
	[Register ("com/solretec/push/PushApi$DefaultImpls", DoNotGenerateAcw=true)]
	public sealed class PushApiDefaultImpls : Java.Lang.Object {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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
		/// The "$"-separated JNI name must match the mapping string in __TypeRegistrations
		/// character for character, or that lookup will not resolve to this type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/push/PushApi$DefaultImpls", typeof (PushApiDefaultImpls));

		/// <summary>
		/// Only reachable from the runtime or this assembly; transfer decides ownership of
		/// javaReference.
		/// </summary>
		internal PushApiDefaultImpls (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
