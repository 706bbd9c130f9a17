/*
 * Exposes the Java class com/solretec/geofence/Geofence to managed code, including managed
 * subclasses that override its methods. Calls from managed code go to the Java method named by
 * name and JNI signature through the shared _members table. Calls from Java go the other way: each
 * Get...Handler lazily builds and caches a delegate to a static n_ method. That method finds the
 * managed wrapper for the Java "this" and calls the virtual member, so a managed override is what
 * runs. The public constructors create a Java object only when no handle has been set yet.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

using Android.Runtime;
using Com.Solretec.Geofence;
using Java.Lang;

namespace Com.Solretec.Geofence
{
	/// <summary>
	/// Managed binding for the native geofence API: enables, disables and queries geofencing.
	/// </summary>
	[Register("com/solretec/geofence/Geofence", DoNotGenerateAcw = true)]
	public class Geofence : global::Java.Lang.Object, IGeofenceApi
	{
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/solretec/geofence/Geofence", typeof(Geofence));

		/// <summary>
		/// Cached callback delegates, one for each overridable Java method; each is built on the
		/// first request by its matching Get...Handler and reused after that.
		/// </summary>
		static System.Delegate cb_isEnabled;
		static System.Delegate cb_disable;
		static System.Delegate cb_enable;
		static System.Delegate cb_setInitialEnterTriggerEnabled_Z;

		internal static IntPtr class_ref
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; ownership of javaReference
		/// follows the transfer argument.
		/// </summary>
		protected Geofence(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "()V", "")]
		public unsafe Geofence() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "()V";
			// If a handle is already set, the Java object already exists, so construction stops
			// here and no second instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance and FinishCreateInstance bracket the creation of the Java object
			// for this constructor signature and the runtime type from GetType(). SetHandle
			// between them takes over the returned local reference.
			var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance(signature, this, null);
		}

		[Register(".ctor", "(Z)V", "")]
		public unsafe Geofence(bool loggingInstance) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Z)V";
			if (Handle != IntPtr.Zero)
				return;

			// The boolean is packed into a one-slot JNI argument array on the stack, which only
			// needs to live for the duration of the create calls.
			global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[1];
			args[0] = new global::Java.Interop.JniArgumentValue(loggingInstance);
			var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance(signature, this, args);
		}

		/// <summary>
		/// Named as the connector in the Register attribute of IsEnabled; the delegate is created
		/// once, stored in cb_isEnabled and returned on every later call.
		/// </summary>
		static System.Delegate GetIsEnabledHandler()
		{
			if (cb_isEnabled == null)
				cb_isEnabled = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsEnabled));
			return cb_isEnabled;
		}

		/// <summary>
		/// Entry point when Java calls isEnabled on an object that has a managed peer. It resolves
		/// the peer without taking ownership of native__this and returns its IsEnabled, which may
		/// be a managed override.
		/// </summary>
		static bool n_IsEnabled(IntPtr jnienv, IntPtr native__this)
		{
			var geofence = global::Java.Lang.Object.GetObject<Geofence>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return geofence.IsEnabled;
		}

		public virtual unsafe bool IsEnabled
		{
			[Register("isEnabled", "()Z", "GetIsEnabledHandler")]
			get
			{
				// Looks up isEnabled by name and JNI signature "()Z" in the cached member table
				// and returns the Java boolean result; no arguments are passed.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod("isEnabled.()Z", this, null);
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
			var geofence = global::Java.Lang.Object.GetObject<Geofence>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			geofence.Disable();
		}

		[Register("disable", "()V", "GetDisableHandler")]
		public virtual unsafe void Disable()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod("disable.()V", this, null);
		}

		static System.Delegate GetEnableHandler()
		{
			if (cb_enable == null)
				cb_enable = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_Enable));
			return cb_enable;
		}

		/// <summary>
		/// Same routing as n_Disable: the managed peer is looked up without taking ownership and
		/// its virtual Enable is called.
		/// </summary>
		static void n_Enable(IntPtr jnienv, IntPtr native__this)
		{
			var geofence = global::Java.Lang.Object.GetObject<Geofence>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			geofence.Enable();
		}

		[Register("enable", "()V", "GetEnableHandler")]
		public virtual unsafe void Enable()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod("enable.()V", this, null);
		}

		static System.Delegate GetSetInitialEnterTriggerEnabled_ZHandler()
		{
			if (cb_setInitialEnterTriggerEnabled_Z == null)
				cb_setInitialEnterTriggerEnabled_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetInitialEnterTriggerEnabled_Z));
			return cb_setInitialEnterTriggerEnabled_Z;
		}

		/// <summary>
		/// The JNI boolean arrives already marshalled as a bool and is passed on unchanged to the
		/// virtual method.
		/// </summary>
		static void n_SetInitialEnterTriggerEnabled_Z(IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			var geofence = global::Java.Lang.Object.GetObject<Geofence>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			geofence.SetInitialEnterTriggerEnabled(enabled);
		}

		[Register("setInitialEnterTriggerEnabled", "(Z)V", "GetSetInitialEnterTriggerEnabled_ZHandler")]
		public virtual unsafe void SetInitialEnterTriggerEnabled(bool enabled)
		{
			// One-slot stack argument array carrying enabled, matching the single Z parameter in
			// the "(Z)V" signature.
			global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[1];
			args[0] = new global::Java.Interop.JniArgumentValue(enabled);
			_members.InstanceMethods.InvokeVirtualVoidMethod("setInitialEnterTriggerEnabled.(Z)V", this, args);
		}
	}
}
