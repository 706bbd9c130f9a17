/*
 * Wraps a Java class that holds an activity so managed code can read it, replace it and build new
 * instances through JNI. Calls from managed code go out through the shared peer-member table to
 * the Java methods named in the Register attributes. Calls from Java to overridden methods come
 * back through the static handler delegates and their n_ bridge methods, which find the managed
 * wrapper for the Java object and call the matching virtual method. Each outgoing call turns
 * managed arguments into JNI handles, using a zero handle for null.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;
using Java.Lang.Ref;

namespace Com.Solretec.Core.Provider.Activity {

	[global::Android.Runtime.Register ("com/solretec/core/provider/activity/CurrentActivityProvider", DoNotGenerateAcw=true)]
	public class CurrentActivityProvider : global::Java.Lang.Object, IProperty, IGettable, ISettable {

		/// <summary>
		/// Binds this type to its Java class name; all the constructors, the handle properties and
		/// the method calls below look up and invoke Java members through this one shared table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/provider/activity/CurrentActivityProvider", typeof (CurrentActivityProvider));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap a Java object that already exists; transfer decides whether the wrapper
		/// takes over the given reference or leaves it with the caller.
		/// </summary>
		protected CurrentActivityProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public CurrentActivityProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so a second Java instance
			// is not created.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance allocates a Java object of the runtime type, SetHandle then
			// adopts its local reference, and FinishCreateInstance runs the Java constructor; the
			// handle must be set before the last step.
			var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/ref/WeakReference;)V", "")]
		public unsafe CurrentActivityProvider (global::Java.Lang.Ref.WeakReference? activityWeakReference) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null weak reference is passed as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((activityWeakReference == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activityWeakReference).Handle);
				var __id = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/ref/WeakReference;)V", GetType (), __args);
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/ref/WeakReference;)V", this, __args);
			} finally {
				// Keeps the argument's wrapper alive until the JNI call has returned, so its
				// handle cannot be released while Java is still using it.
				global::System.GC.KeepAlive (activityWeakReference);
			}
		}

		static Delegate? cb_get;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first request and then hands back the same instance each
		/// time.
		/// </summary>
		static Delegate GetGetHandler ()
		{
			if (cb_get == null)
				cb_get = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get);
			return cb_get;
		}

		static IntPtr n_Get (IntPtr jnienv, IntPtr native__this)
		{
			// Calls the virtual Get, so a managed override runs, and returns the result as a new
			// local JNI handle for the Java caller.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Provider.Activity.CurrentActivityProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Get ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("get", "()Landroid/app/Activity;", "GetGetHandler")]
		public unsafe virtual global::Java.Lang.Object? Get ()
		{
			const string __id = "get.()Landroid/app/Activity;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef makes the returned wrapper own the local reference from the call; a
			// zero handle comes back as null.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_set_Landroid_app_Activity_;
#pragma warning disable 0169
		static Delegate GetSet_Landroid_app_Activity_Handler ()
		{
			if (cb_set_Landroid_app_Activity_ == null)
				cb_set_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Set_Landroid_app_Activity_);
			return cb_set_Landroid_app_Activity_;
		}

		static void n_Set_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Provider.Activity.CurrentActivityProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer is used here because the Java caller still owns the reference to the
			// argument.
			var value = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_value, JniHandleOwnership.DoNotTransfer)!;
			__this.Set (value);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("set", "(Landroid/app/Activity;)V", "GetSet_Landroid_app_Activity_Handler")]
		public unsafe virtual void Set (global::Android.App.Activity? value)
		{
			const string __id = "set.(Landroid/app/Activity;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				// Dispatches virtually on the Java side, so an override in a Java subclass of this
				// class is the code that runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (value);
			}
		}

		static Delegate? cb_set_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetSet_Ljava_lang_Object_Handler ()
		{
			if (cb_set_Ljava_lang_Object_ == null)
				cb_set_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Set_Ljava_lang_Object_);
			return cb_set_Ljava_lang_Object_;
		}

		static void n_Set_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_new_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Provider.Activity.CurrentActivityProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var new_p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_new_p0, JniHandleOwnership.DoNotTransfer)!;
			// new_p0 has the type Java.Lang.Object, so this call goes to the Set overload that
			// takes Java.Lang.Object, not the one that takes an activity.
			__this.Set (new_p0);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("set", "(Ljava/lang/Object;)V", "GetSet_Ljava_lang_Object_Handler")]
		public unsafe virtual void Set (global::Java.Lang.Object? new_p0)
		{
			const string __id = "set.(Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// This overload accepts any Java object and sends it to the Java set method whose
				// parameter is an Object.
				__args [0] = new JniArgumentValue (new_p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) new_p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (new_p0);
			}
		}

	}
}
