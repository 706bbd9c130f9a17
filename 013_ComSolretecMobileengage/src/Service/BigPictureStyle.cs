/*
 * Wraps a Java notification style object as a sealed managed type that callers reach through its
 * static Instance property. Each read of Instance fetches the Java static field INSTANCE through
 * the shared _members table. It then hands the returned local reference to
 * Java.Lang.Object.GetObject with TransferLocalRef, so the wrapper takes ownership of that
 * reference.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Com.Solretec.Mobileengage.Service {

	/// <summary>
	/// DoNotGenerateAcw=true says the Java class already exists, so no Java-side wrapper class is
	/// produced for this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/mobileengage/service/BigPictureStyle", DoNotGenerateAcw=true)]
	public sealed class BigPictureStyle : global::Com.Solretec.Mobileengage.Service.NotificationStyle {
		/// <summary>
		/// Looked up by JNI class name; Instance, class_ref and the threshold properties all read
		/// the class handle and field table from here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/service/BigPictureStyle", typeof (BigPictureStyle));
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Solretec.Mobileengage.Service.BigPictureStyle Instance {
			get {
				return global::Java.Lang.Object.GetObject<Com.Solretec.Mobileengage.Service.BigPictureStyle> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/solretec/mobileengage/service/BigPictureStyle;").Handle, JniHandleOwnership.TransferLocalRef);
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
		/// The only constructor is internal and wraps an existing Java reference, so outside code
		/// has no public way to create a new instance.
		/// </summary>
		internal BigPictureStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
