/*
 * Binds the one-method Java callback interface IdlingResource$ResourceCallback in the same two
 * directions as IdlingResource. IIdlingResourceResourceCallbackInvoker wraps a Java callback
 * object so managed code can call onTransitionToIdle through JNI. Java calls to a managed
 * implementation enter through the cached delegate over n_OnTransitionToIdle, which finds the
 * managed peer and calls OnTransitionToIdle on it. The class_ref global reference is created in
 * the constructor and deleted in Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Androidx.Test.Espresso {
	/// <java-name>androidx/test/espresso/IdlingResource$ResourceCallback</java-name>
	[global::Android.Runtime.Register ("androidx/test/espresso/IdlingResource$ResourceCallback", "", "Androidx.Test.Espresso.IIdlingResourceResourceCallbackInvoker")]
	public interface IIdlingResourceResourceCallback : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		/// <java-name>onTransitionToIdle</java-name>
		[global::Android.Runtime.Register ("onTransitionToIdle", "()V", "GetOnTransitionToIdleHandler:Androidx.Test.Espresso.IIdlingResourceResourceCallbackInvoker, idling")]
		void OnTransitionToIdle ();
	}

	/// <java-name>androidx/test/espresso/IdlingResource$ResourceCallback</java-name>
	[global::Android.Runtime.Register ("androidx/test/espresso/IdlingResource$ResourceCallback", DoNotGenerateAcw=true)]
	internal class IIdlingResourceResourceCallbackInvoker : global::Java.Lang.Object, global::Androidx.Test.Espresso.IIdlingResourceResourceCallback {
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/test/espresso/IdlingResource$ResourceCallback", typeof (IIdlingResourceResourceCallbackInvoker));

		/// <summary>
		/// Global reference to the wrapped object's own class; the method ID for onTransitionToIdle
		/// is looked up on it.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		public static new global::Androidx.Test.Espresso.IIdlingResourceResourceCallback? GetObject (IntPtr handle, JniHandleOwnership transfer) => global::Java.Lang.Object.GetObject<global::Androidx.Test.Espresso.IIdlingResourceResourceCallback> (handle, transfer);

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects handles whose object does not implement the callback interface before the
			// base constructor stores them.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "androidx.test.espresso.IdlingResource.ResourceCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Skipping the delete when the reference is zero keeps a second Dispose harmless.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IIdlingResourceResourceCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is made global so it stays valid after the constructor
			// returns, then the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onTransitionToIdle;
#pragma warning disable 0169
		/// <summary>
		/// Builds the native-callable delegate on first request only; ()V in the Register string
		/// matches _JniMarshal_PP_V.
		/// </summary>
		static Delegate GetOnTransitionToIdleHandler ()
		{
			if (cb_onTransitionToIdle == null)
				cb_onTransitionToIdle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnTransitionToIdle);
			return cb_onTransitionToIdle;
		}

		static void n_OnTransitionToIdle (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed object behind the Java this pointer without taking ownership of
			// the borrowed reference.
			var __this = global::Java.Lang.Object.GetObject<global::Androidx.Test.Espresso.IIdlingResourceResourceCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnTransitionToIdle ();
		}
#pragma warning restore 0169

		IntPtr id_onTransitionToIdle;
		public void OnTransitionToIdle ()
		{
			// Lazily resolved per instance; it stays zero until the first call.
			if (id_onTransitionToIdle == IntPtr.Zero)
				id_onTransitionToIdle = JNIEnv.GetMethodID (class_ref, "onTransitionToIdle", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onTransitionToIdle);
		}

	}
}
