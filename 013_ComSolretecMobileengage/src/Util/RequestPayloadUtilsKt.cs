/*
 * Registers the managed peer for a Java utility class, giving it the JNI lookup table and class
 * handle that bound members would use. It binds no Java fields or methods of its own. The
 * threshold properties report this class to the base type so calls resolve against the right Java
 * class.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Solretec.Mobileengage.Util {

	[global::Android.Runtime.Register ("com/solretec/mobileengage/util/RequestPayloadUtilsKt", DoNotGenerateAcw=true)]
	public sealed class RequestPayloadUtilsKt : global::Java.Lang.Object {
		/// <summary>
		/// Shared lookup table for this class; class_ref, ThresholdClass and ThresholdType read its
		/// Java class handle and managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/util/RequestPayloadUtilsKt", typeof (RequestPayloadUtilsKt));
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor is internal, so instances come from existing Java references passed
		/// with an ownership mode.
		/// </summary>
		internal RequestPayloadUtilsKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
