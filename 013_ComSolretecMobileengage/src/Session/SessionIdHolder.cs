/*
 * Mirrors a Java object holding one session id string, letting managed code read and write that
 * id, create holders, and call component1 and copy. Managed calls go out through _members using
 * JNI method ids written as "name.signature" strings. The Register attributes and the n_ callbacks
 * let Java calls to getSessionId and setSessionId reach the SessionId property, including
 * overrides in managed subclasses. Each Java string made for an argument is a local reference,
 * deleted in a finally block once the call returns. Returned references are handed over with
 * TransferLocalRef.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;
using System.Runtime.CompilerServices;

namespace Com.Solretec.Mobileengage.Session {

	[global::Android.Runtime.Register ("com/solretec/mobileengage/session/SessionIdHolder", DoNotGenerateAcw=true)]
	public class SessionIdHolder : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/session/SessionIdHolder", typeof (SessionIdHolder));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; it is protected so subclasses can also be built around a
		/// Java handle.
		/// </summary>
		protected SessionIdHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Virtual so a managed subclass can override it; the Register names on each accessor tie
		/// such an override to the Java getter and setter.
		/// </summary>
		public virtual unsafe string? SessionId {
			[global::Android.Runtime.Register("getSessionId", "()Ljava/lang/String;", "GetGetSessionIdHandler")]
			get {
				const string __id = "getSessionId.()Ljava/lang/String;";

				// A virtual JNI call, so an override of getSessionId on the Java object's class
				// runs too.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString takes ownership of the returned local reference and frees it after
				// reading the text.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register("setSessionId", "(Ljava/lang/String;)V", "GetSetSessionId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setSessionId.(Ljava/lang/String;)V";
				// The Java string made from value is a local reference; the finally block frees it
				// even when the Java call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Built lazily on the first request and then reused for every Java-to-managed call of
		/// getSessionId.
		/// </summary>
		static Delegate? cb_getSessionId;
		static Delegate GetGetSessionIdHandler ()
		{
			if (cb_getSessionId == null)
				cb_getSessionId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSessionId);
			return cb_getSessionId;
		}

		/// <summary>
		/// Called from Java: it finds the managed peer without taking ownership of native__this and
		/// returns the id as a new Java string.
		/// </summary>
		static IntPtr n_GetSessionId (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (GetObject<Com.Solretec.Mobileengage.Session.SessionIdHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SessionId);
		}

		static Delegate? cb_setSessionId_Ljava_lang_String_;
		static Delegate GetSetSessionId_Ljava_lang_String_Handler ()
		{
			if (cb_setSessionId_Ljava_lang_String_ == null)
				cb_setSessionId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSessionId_Ljava_lang_String_);
			return cb_setSessionId_Ljava_lang_String_;
		}

		static void n_SetSessionId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = GetObject<Com.Solretec.Mobileengage.Session.SessionIdHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument reference still belongs to the Java caller, hence DoNotTransfer.
			var value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer)!;
			__this.SessionId = value;
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe SessionIdHolder (string? sessionId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/String;)V";

			// If a handle is already attached, the Java object exists and the rest of the
			// constructor is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			IntPtr native_sessionId = JNIEnv.NewString (sessionId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_sessionId);
				// StartCreateInstance uses the runtime type so a subclass maps to its own Java
				// class. The handle is attached before FinishCreateInstance runs the Java
				// constructor with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_sessionId);
			}
		}

		[global::Android.Runtime.Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string? Component1 ()
		{
			const string __id = "component1.()Ljava/lang/String;";

			// Nonvirtual, so the component1 declared on this Java class runs even if a subclass
			// overrides it.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("copy", "(Ljava/lang/String;)Lcom/solretec/mobileengage/session/SessionIdHolder;", "")]
		public unsafe global::Com.Solretec.Mobileengage.Session.SessionIdHolder? Copy (string? sessionId)
		{
			const string __id = "copy.(Ljava/lang/String;)Lcom/solretec/mobileengage/session/SessionIdHolder;";

			IntPtr native_sessionId = JNIEnv.NewString (sessionId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_sessionId);
				// Calls Java copy on this object with the given id and wraps the holder it
				// returns; the argument string is freed afterwards in finally.
				var __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<Com.Solretec.Mobileengage.Session.SessionIdHolder> (__r.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_sessionId);
			}
		}

	}
}
