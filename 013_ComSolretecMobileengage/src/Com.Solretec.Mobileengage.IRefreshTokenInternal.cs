/*
 * Binds the Java type com/solretec/mobileengage/RefreshTokenInternal and the Java class
 * MobileEngageRefreshTokenInternal to managed peers through Xamarin.Android JNI. Each type keeps a
 * static JniPeerMembers that resolves its Java class by JNI name and serves the class handle and
 * managed type to the Threshold properties. The invoker wraps a Java object known only by the
 * interface type. Its constructor first checks the handle against the Java type, then holds a
 * global reference to the object's runtime class until Dispose releases it.
 */
using System;
namespace Com.Solretec.Mobileengage{
	[global::Android.Runtime.Register ("com/solretec/mobileengage/RefreshTokenInternal", DoNotGenerateAcw=true)]
	internal class IRefreshTokenInternalInvoker : global::Java.Lang.Object, global::Com.Solretec.Mobileengage.IRefreshTokenInternal {
		IntPtr class_ref;

		/// <summary>
		/// This is the declared Java type resolved through _members, not the object's runtime
		/// class; Validate tests incoming handles against it.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed peer for the handle through the runtime lookup, with the reference
		/// handled as the transfer value says.
		/// </summary>
		public static global::Com.Solretec.Mobileengage.IRefreshTokenInternal GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.IRefreshTokenInternal> (handle, transfer);
		}

		/// <summary>
		/// Called from the constructor initializer, so a mismatched handle throws
		/// InvalidCastException before the base constructor takes it, and the message names the
		/// object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException ("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.solretec.mobileengage.RefreshTokenInternal'.");
			return handle;
		}

		/// <summary>
		/// Zeroing the field after deleting the global reference makes a second Dispose skip the
		/// delete instead of freeing the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The runtime class is fetched as a local reference and promoted to a global one so it
		/// stays valid beyond the current JNI frame; the local copy is then freed. If the object is
		/// a Java subclass, ThresholdClass reports that subclass.
		/// </summary>
		public IRefreshTokenInternalInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// This static is shared by every invoker instance and is built once per type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/solretec/mobileengage/RefreshTokenInternal", typeof (global::Com.Solretec.Mobileengage.IRefreshTokenInternalInvoker));
	}
}

namespace Com.Solretec.Mobileengage {
	[global::Android.Runtime.Register ("com/solretec/mobileengage/MobileEngageRefreshTokenInternal", DoNotGenerateAcw=true)]
	public class MobileEngageRefreshTokenInternal : global::Java.Lang.Object, global::Com.Solretec.Mobileengage.IRefreshTokenInternal {


		/// <summary>
		/// Unlike the invoker's per-instance field, this is static, and ThresholdClass below
		/// reports this declared class rather than each object's runtime class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is the only constructor, and it wraps an existing Java object instead of creating
		/// one. Being protected, it is reachable only from subclasses or by reflection.
		/// </summary>
		protected MobileEngageRefreshTokenInternal (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/solretec/mobileengage/MobileEngageRefreshTokenInternal", typeof (global::Com.Solretec.Mobileengage.MobileEngageRefreshTokenInternal));
	}
}
