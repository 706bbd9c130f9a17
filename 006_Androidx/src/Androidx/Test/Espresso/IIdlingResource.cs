/*
 * Binds the Java interface androidx/test/espresso/IdlingResource to managed code in both
 * directions. Managed callers reach a Java object through IIdlingResourceInvoker, which checks the
 * handle's class, keeps a global reference to the object's runtime class, and looks up each method
 * ID on first use before making the JNI call. Java calls into a managed implementation go the
 * other way: the Register strings name handler getters that build cached delegates, and those
 * delegates wrap static n_ methods that find the managed peer for the native this pointer and
 * forward to the interface member. The constructor must set class_ref before any member runs, and
 * Dispose releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Androidx.Test.Espresso {
	/// <java-name>androidx/test/espresso/IdlingResource</java-name>
	[global::Android.Runtime.Register ("androidx/test/espresso/IdlingResource", "", "Androidx.Test.Espresso.IIdlingResourceInvoker")]
	public interface IIdlingResource : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		/// <java-name>isIdleNow</java-name>
		bool IsIdleNow {
			// The third string points Java-side calls of isIdleNow to GetIsIdleNowHandler on the
			// invoker, in the idling assembly; ()Z is the JNI signature for no arguments returning
			// boolean.
			[global::Android.Runtime.Register ("isIdleNow", "()Z", "GetIsIdleNowHandler:Androidx.Test.Espresso.IIdlingResourceInvoker, idling")]
			get;
		}

		/// <java-name>getName</java-name>
		string Name {
			[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler:Androidx.Test.Espresso.IIdlingResourceInvoker, idling")]
			get;
		}

		/// <java-name>registerIdleTransitionCallback</java-name>
		[global::Android.Runtime.Register ("registerIdleTransitionCallback", "(Landroidx/test/espresso/IdlingResource$ResourceCallback;)V", "GetRegisterIdleTransitionCallback_Landroidx_test_espresso_IdlingResource_ResourceCallback_Handler:Androidx.Test.Espresso.IIdlingResourceInvoker, idling")]
		void RegisterIdleTransitionCallback (global::Androidx.Test.Espresso.IIdlingResourceResourceCallback callback);
	}

	/// <java-name>androidx/test/espresso/IdlingResource</java-name>
	[global::Android.Runtime.Register ("androidx/test/espresso/IdlingResource", DoNotGenerateAcw=true)]
	internal class IIdlingResourceInvoker : global::Java.Lang.Object, global::Androidx.Test.Espresso.IIdlingResource {
		/// <summary>
		/// Shared by every invoker instance and keyed on the interface name; Validate takes the
		/// interface's class reference from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/test/espresso/IdlingResource", typeof (IIdlingResourceInvoker));

		/// <summary>
		/// Global reference to the concrete class of the wrapped object, not the interface, so
		/// method IDs resolve against the real implementation.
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

		public static new global::Androidx.Test.Espresso.IIdlingResource? GetObject (IntPtr handle, JniHandleOwnership transfer) => global::Java.Lang.Object.GetObject<global::Androidx.Test.Espresso.IIdlingResource> (handle, transfer);

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs as the base constructor argument, so a handle of the wrong Java type
			// throws before the base object takes it over.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "androidx.test.espresso.IdlingResource"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete makes a repeated Dispose skip the delete instead of freeing
			// the same global reference twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IIdlingResourceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that lasts only for the current native
			// frame. Promoting it to a global one lets class_ref outlive the constructor, and the
			// local copy is then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Built once and kept in a static field, so one delegate is reused and stays reachable for
		/// as long as Java may call it.
		/// </summary>
		static Delegate? cb_isIdleNow;
#pragma warning disable 0169
		/// <summary>
		/// Has no direct caller here and is reached only through its name in the Register string on
		/// IsIdleNow.
		/// </summary>
		static Delegate GetIsIdleNowHandler ()
		{
			if (cb_isIdleNow == null)
				cb_isIdleNow = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsIdleNow);
			return cb_isIdleNow;
		}

		static bool n_IsIdleNow (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this reference belongs to the JNI caller and must not be
			// freed by the managed wrapper.
			var __this = global::Java.Lang.Object.GetObject<global::Androidx.Test.Espresso.IIdlingResource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsIdleNow;
		}
#pragma warning restore 0169

		public unsafe bool IsIdleNow {
			get {
				// The ID is cached per instance because class_ref can differ between wrapped
				// objects.
				if (id_isIdleNow == IntPtr.Zero)
					id_isIdleNow = JNIEnv.GetMethodID (class_ref, "isIdleNow", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isIdleNow);
			}
		}

		IntPtr id_isIdleNow;
		static Delegate? cb_getName;
#pragma warning disable 0169
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Androidx.Test.Espresso.IIdlingResource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed result is converted into a new Java string, which becomes the JNI return
			// value.
			return JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		public unsafe string Name {
			get {
				if (id_getName == IntPtr.Zero)
					id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
				// TransferLocalRef hands the local reference returned by CallObjectMethod to
				// GetString, which releases it after copying the text.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getName), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		IntPtr id_getName;
		static Delegate? cb_registerIdleTransitionCallback_Landroidx_test_espresso_IdlingResource_ResourceCallback_;
#pragma warning disable 0169
		static Delegate GetRegisterIdleTransitionCallback_Landroidx_test_espresso_IdlingResource_ResourceCallback_Handler ()
		{
			if (cb_registerIdleTransitionCallback_Landroidx_test_espresso_IdlingResource_ResourceCallback_ == null)
				cb_registerIdleTransitionCallback_Landroidx_test_espresso_IdlingResource_ResourceCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterIdleTransitionCallback_Landroidx_test_espresso_IdlingResource_ResourceCallback_);
			return cb_registerIdleTransitionCallback_Landroidx_test_espresso_IdlingResource_ResourceCallback_;
		}

		static void n_RegisterIdleTransitionCallback_Landroidx_test_espresso_IdlingResource_ResourceCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Androidx.Test.Espresso.IIdlingResource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The callback reference is also borrowed from the caller, hence DoNotTransfer.
			var callback = global::Java.Lang.Object.GetObject<global::Androidx.Test.Espresso.IIdlingResourceResourceCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			__this.RegisterIdleTransitionCallback (callback);
		}
#pragma warning restore 0169

		IntPtr id_registerIdleTransitionCallback_Landroidx_test_espresso_IdlingResource_ResourceCallback_;
		public unsafe void RegisterIdleTransitionCallback (global::Androidx.Test.Espresso.IIdlingResourceResourceCallback callback)
		{
			if (id_registerIdleTransitionCallback_Landroidx_test_espresso_IdlingResource_ResourceCallback_ == IntPtr.Zero)
				id_registerIdleTransitionCallback_Landroidx_test_espresso_IdlingResource_ResourceCallback_ = JNIEnv.GetMethodID (class_ref, "registerIdleTransitionCallback", "(Landroidx/test/espresso/IdlingResource$ResourceCallback;)V");
			// One stack slot holds the single argument and is released on return, so it needs no
			// cleanup.
			JValue* __args = stackalloc JValue [1];
			// A null callback becomes a null Java reference; any other callback must derive from
			// Java.Lang.Object, or the cast throws InvalidCastException.
			__args [0] = new JValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			JNIEnv.CallVoidMethod (Handle, id_registerIdleTransitionCallback_Landroidx_test_espresso_IdlingResource_ResourceCallback_, __args);
		}

	}

}
