/*
 * Exposes a Java NotificationStyle subclass to managed code as a sealed wrapper with one static
 * entry point, Instance. Reading Instance asks JNI for the static field INSTANCE on every call. It
 * passes the local reference to GetObject with TransferLocalRef, so the wrapper, not this code,
 * becomes responsible for releasing it.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Com.Solretec.Mobileengage.Service {

	/// <summary>
	/// The Java class is expected to exist already; DoNotGenerateAcw=true stops a Java wrapper from
	/// being emitted for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/mobileengage/service/BigTextStyle", DoNotGenerateAcw=true)]
	public sealed class BigTextStyle : global::Com.Solretec.Mobileengage.Service.NotificationStyle {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/service/BigTextStyle", typeof (BigTextStyle));
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Solretec.Mobileengage.Service.BigTextStyle Instance {
			get {
				// The field descriptor after the dot must match the Java field's type exactly, or
				// the field lookup fails at run time.
				return global::Java.Lang.Object.GetObject<Com.Solretec.Mobileengage.Service.BigTextStyle> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/solretec/mobileengage/service/BigTextStyle;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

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
		/// Internal wrapping constructor: the handle and its ownership mode come from the caller,
		/// and there is no public path to construct a fresh instance.
		/// </summary>
		internal BigTextStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
