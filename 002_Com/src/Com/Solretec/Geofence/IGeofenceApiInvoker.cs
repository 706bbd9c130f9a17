/*
 * Wraps any Java object that implements com/solretec/geofence/GeofenceApi so it can be used as the
 * managed IGeofenceApi. The constructor checks the handle's type and keeps a global reference to
 * the object's concrete class. On its first use, each interface member looks up its JNI method ID
 * on that class and stores it in a per-instance id_ field, then calls through the raw handle. The
 * static Get...Handler and n_ pairs route calls coming from Java back to whatever managed
 * IGeofenceApi the Java object maps to, with one delegate cached per method.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

using Android.Runtime;
using Java.Lang;

namespace Com.Solretec.Geofence
{
	[Register("com/solretec/geofence/GeofenceApi", DoNotGenerateAcw = true)]
	internal class IGeofenceApiInvoker : global::Java.Lang.Object, IGeofenceApi
	{
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/solretec/geofence/GeofenceApi", typeof(IGeofenceApiInvoker));

		/// <summary>
		/// Global reference to the wrapped object's concrete class; the id_ method IDs below are
		/// looked up against it. Released in Dispose.
		/// </summary>
		IntPtr class_ref;

		static System.Delegate cb_isEnabled;
		/// <summary>
		/// Per-instance method IDs that stay zero until their member is first called. Because they
		/// are looked up on this object's own class, instances of different implementing classes
		/// each get their own IDs.
		/// </summary>
		IntPtr id_isEnabled;
		static System.Delegate cb_disable;
		IntPtr id_disable;
		static System.Delegate cb_enable;
		IntPtr id_enable;
		static System.Delegate cb_setInitialEnterTriggerEnabled_Z;
		IntPtr id_setInitialEnterTriggerEnabled_Z;

		static IntPtr java_class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		public static IGeofenceApi GetObject(IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IGeofenceApi>(handle, transfer);
		}

		/// <summary>
		/// Called before the base constructor, so a handle that is not a GeofenceApi instance fails
		/// with InvalidCastException before the wrapper takes ownership of it.
		/// </summary>
		static IntPtr Validate(IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
				throw new System.InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.solretec.geofence.GeofenceApi'.");
			return handle;
		}

		protected override void Dispose(bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef(class_ref);
			// Zeroing after release stops a repeated Dispose from deleting the global reference a
			// second time.
			class_ref = IntPtr.Zero;
			base.Dispose(disposing);
		}

		public IGeofenceApiInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
		{
			// GetObjectClass gives a frame-local reference, so it is promoted to a global one for
			// the life of the wrapper and the local one is freed at once.
			IntPtr localRef = JNIEnv.GetObjectClass(Handle);
			class_ref = JNIEnv.NewGlobalRef(localRef);
			JNIEnv.DeleteLocalRef(localRef);
		}

		static System.Delegate GetIsEnabledHandler()
		{
			if (cb_isEnabled == null)
				cb_isEnabled = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsEnabled));
			return cb_isEnabled;
		}

		/// <summary>
		/// Resolves native__this as the interface rather than this invoker type, so any managed
		/// IGeofenceApi implementation receives the call.
		/// </summary>
		static bool n_IsEnabled(IntPtr jnienv, IntPtr native__this)
		{
			var api = global::Java.Lang.Object.GetObject<IGeofenceApi>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return api.IsEnabled;
		}

		public bool IsEnabled
		{
			get
			{
				// On the first IsEnabled call id_isEnabled is zero, so GetMethodID looks it up;
				// later calls on the same instance skip the lookup and reuse the stored ID.
				if (id_isEnabled == IntPtr.Zero)
					id_isEnabled = JNIEnv.GetMethodID(class_ref, "isEnabled", "()Z");
				return JNIEnv.CallBooleanMethod(Handle, id_isEnabled);
			}
		}

		static System.Delegate GetDisableHandler()
		{
			if (cb_disable == null)
				cb_disable = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_Disable));
			return cb_disable;
		}

		static void n_Disable(IntPtr jnienv, IntPtr native__this)
		{
			var api = global::Java.Lang.Object.GetObject<IGeofenceApi>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			api.Disable();
		}

		public void Disable()
		{
			if (id_disable == IntPtr.Zero)
				id_disable = JNIEnv.GetMethodID(class_ref, "disable", "()V");
			JNIEnv.CallVoidMethod(Handle, id_disable);
		}

		static System.Delegate GetEnableHandler()
		{
			if (cb_enable == null)
				cb_enable = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_Enable));
			return cb_enable;
		}

		static void n_Enable(IntPtr jnienv, IntPtr native__this)
		{
			var api = global::Java.Lang.Object.GetObject<IGeofenceApi>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			api.Enable();
		}

		public void Enable()
		{
			if (id_enable == IntPtr.Zero)
				id_enable = JNIEnv.GetMethodID(class_ref, "enable", "()V");
			JNIEnv.CallVoidMethod(Handle, id_enable);
		}

		static System.Delegate GetSetInitialEnterTriggerEnabled_ZHandler()
		{
			if (cb_setInitialEnterTriggerEnabled_Z == null)
				cb_setInitialEnterTriggerEnabled_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetInitialEnterTriggerEnabled_Z));
			return cb_setInitialEnterTriggerEnabled_Z;
		}

		static void n_SetInitialEnterTriggerEnabled_Z(IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			var api = global::Java.Lang.Object.GetObject<IGeofenceApi>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			api.SetInitialEnterTriggerEnabled(enabled);
		}

		public unsafe void SetInitialEnterTriggerEnabled(bool enabled)
		{
			if (id_setInitialEnterTriggerEnabled_Z == IntPtr.Zero)
				id_setInitialEnterTriggerEnabled_Z = JNIEnv.GetMethodID(class_ref, "setInitialEnterTriggerEnabled", "(Z)V");
			// One JValue slot holds the boolean argument for the "(Z)V" method, allocated on the
			// stack for this call only.
			JValue* args = stackalloc JValue[1];
			args[0] = new JValue(enabled);
			JNIEnv.CallVoidMethod(Handle, id_setInitialEnterTriggerEnabled_Z, args);
		}
	}
}
