/*
 * Wraps a Java object that implements OnEventActionApi, so managed code can hold it as
 * IOnEventActionApi. A JNI handle passes Validate before the base constructor takes it. The
 * constructor then stores a global reference to the object's runtime class in class_ref, which
 * ThresholdClass returns until Dispose deletes it. No Java methods are forwarded, because the
 * interface declares none.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Oneventaction {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.oneventaction']/interface[@name='OnEventActionApi']"
	/// <summary>
	/// Only the type is used by this binding, so the interface declares no members; Java instances
	/// are wrapped by IOnEventActionApiInvoker.
	/// </summary>
	[Register ("com/solretec/oneventaction/OnEventActionApi", "", "Com.Solretec.Oneventaction.IOnEventActionApiInvoker")]
	public partial interface IOnEventActionApi : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
	}

	[global::Android.Runtime.Register ("com/solretec/oneventaction/OnEventActionApi", DoNotGenerateAcw=true)]
	internal partial class IOnEventActionApiInvoker : global::Java.Lang.Object, IOnEventActionApi {
		/// <summary>
		/// Ties the invoker to the Java interface name; JniPeerMembers and ThresholdType return
		/// values taken from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/oneventaction/OnEventActionApi", typeof (IOnEventActionApiInvoker));

		/// <summary>
		/// Global reference to the wrapped object's own class; created in the constructor and
		/// released in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// This is the class of the interface, checked by Validate. It differs from class_ref,
		/// which is the concrete class of the wrapped object.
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
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IOnEventActionApi GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnEventActionApi> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// This check rejects a handle to any object that is not an OnEventActionApi and
			// reports the object's actual class name in the exception.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.solretec.oneventaction.OnEventActionApi'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// Cleared after the delete, so a repeated Dispose skips the DeleteGlobalRef call.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnEventActionApiInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is made global so that it outlives this JNI frame, and it
			// is deleted right after to free its slot in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
