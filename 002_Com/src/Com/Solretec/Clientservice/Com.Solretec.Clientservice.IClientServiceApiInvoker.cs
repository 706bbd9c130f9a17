/*
 * Wraps a Java object reference as a .NET IClientServiceApi peer. The constructor first runs
 * Validate, which checks the handle against the interface class from the shared _members table. It
 * then keeps a global reference to the object's runtime class in class_ref, which ThresholdClass
 * returns and Dispose releases.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Clientservice {
	[global::Android.Runtime.Register ("com/solretec/clientservice/ClientServiceApi", DoNotGenerateAcw=true)]
	internal partial class IClientServiceApiInvoker : global::Java.Lang.Object, global::Com.Solretec.Clientservice.IClientServiceApi {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/clientservice/ClientServiceApi", typeof (IClientServiceApiInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static global::Com.Solretec.Clientservice.IClientServiceApi GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Clientservice.IClientServiceApi> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle whose object is not an instance of the Java interface throws
			// InvalidCastException before the base constructor runs, so the wrapper is never
			// built.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.solretec.clientservice.ClientServiceApi'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing after the release means a second Dispose call skips DeleteGlobalRef instead
			// of freeing the same global reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IClientServiceApiInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// Only the global reference outlives the constructor; the local one from
			// GetObjectClass is freed straight away.
			JNIEnv.DeleteLocalRef (local_ref);
		}

	}
}
