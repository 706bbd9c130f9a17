/*
 * Lets .NET code hold Java objects of the interface com.solretec.mobileengage.MobileEngageApi; the
 * Register attribute names IMobileEngageApiInvoker as their wrapper. The invoker checks a handle
 * against the interface before the base Java.Lang.Object takes it over, then keeps a global
 * reference to the object's own class until Dispose releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Mobileengage {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.mobileengage']/interface[@name='MobileEngageApi']"
	/// <summary>
	/// Only the type is used by this binding, so the interface declares no members; Java instances
	/// are wrapped by IMobileEngageApiInvoker.
	/// </summary>
	[Register ("com/solretec/mobileengage/MobileEngageApi", "", "Com.Solretec.Mobileengage.IMobileEngageApiInvoker")]
	public partial interface IMobileEngageApi : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
	}

	[global::Android.Runtime.Register ("com/solretec/mobileengage/MobileEngageApi", DoNotGenerateAcw=true)]
	internal partial class IMobileEngageApiInvoker : global::Java.Lang.Object, IMobileEngageApi {
		/// <summary>
		/// One peer-member table for the invoker, keyed by the Java interface name; JniPeerMembers,
		/// ThresholdType and java_class_ref all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/MobileEngageApi", typeof (IMobileEngageApiInvoker));

		/// <summary>
		/// Global reference to the wrapped object's own class; created in the constructor and
		/// released in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The class of the interface itself, not of the wrapped object; Validate tests handles
		/// against it.
		/// </summary>
		static IntPtr java_class_ref {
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
			// The wrapped object's own class rather than the interface, so this is zero once
			// Dispose has run.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IMobileEngageApi GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IMobileEngageApi> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, so a wrong object is refused with its
		/// Java class name in the message instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.solretec.mobileengage.MobileEngageApi'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// Zeroing after the delete lets a second Dispose pass without deleting the same global
			// reference twice.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IMobileEngageApiInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference that is valid only in the current JNI frame;
			// it is made global for class_ref and then freed, so local references do not pile up.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
