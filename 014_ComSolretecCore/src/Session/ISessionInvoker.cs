/*
 * Wraps a Java object that implements com.solretec.core.session.Session so managed code can use it
 * as ISession. The object's type is checked before binding, and the wrapper holds a global
 * reference to the object's runtime class for as long as it lives.
 */
using System;
using Android.Runtime;

namespace Com.Solretec.Core.Session {

	[global::Android.Runtime.Register ("com/solretec/core/session/Session", DoNotGenerateAcw=true)]
	internal class ISessionInvoker : global::Java.Lang.Object, Com.Solretec.Core.Session.ISession {
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static Com.Solretec.Core.Session.ISession? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Solretec.Core.Session.ISession> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle that is not an instance of the Java type
		/// fails with InvalidCastException naming its actual class instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.solretec.core.session.Session"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference and zeroes it, so a second Dispose does not delete
		/// it again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The object's class comes back as a local reference. It is promoted to a global one so
		/// that ThresholdClass stays valid after this call, and then the local reference is freed.
		/// </summary>
		public ISessionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/session/Session", typeof (ISessionInvoker));

	}
}
