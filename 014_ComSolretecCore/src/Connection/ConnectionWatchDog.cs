/*
 * Wraps the Java class com/solretec/core/connection/ConnectionWatchDog, a subclass of Android's
 * ConnectivityManager.NetworkCallback that is built from a Context and a ConcurrentHandlerHolder.
 * Managed callers read its ConnectionState and IsConnected values and give it a listener through
 * RegisterReceiver. Each of these calls the Java method virtually via _members. For each of the
 * three, a cached delegate and an n_ method let Java calls reach a managed override, so the Java
 * side can ask a managed subclass for state or pass it a listener.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Connection
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.connection']/class[@name='ConnectionWatchDog']"
	[global::Android.Runtime.Register ("com/solretec/core/connection/ConnectionWatchDog", DoNotGenerateAcw=true)]
	public class ConnectionWatchDog : global::Android.Net.ConnectivityManager.NetworkCallback {

		/// <summary>
		/// Returns the JNI class handle that _members looked up from the registered class name, the
		/// same one ThresholdClass returns.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base class at this type's own member table, so lookups use
		/// ConnectionWatchDog's class rather than NetworkCallback's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java ConnectionWatchDog; transfer controls whether this wrapper takes
		/// ownership of javaReference.
		/// </summary>
		protected ConnectionWatchDog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.core.connection']/class[@name='ConnectionWatchDog']/constructor[@name='ConnectionWatchDog' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.solretec.core.handler.ConcurrentHandlerHolder']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lcom/solretec/core/handler/ConcurrentHandlerHolder;)V", "")]
		public unsafe ConnectionWatchDog (global::Android.Content.Context? inputContext, global::Com.Solretec.Core.Handler.ConcurrentHandlerHolder? concurrentHandlerHolder) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java instance is already bound, for example when a subclass or
			// the runtime set the handle first.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null arguments are sent as IntPtr.Zero, so the Java constructor receives null
				// for them.
				__args [0] = new JniArgumentValue ((inputContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inputContext).Handle);
				__args [1] = new JniArgumentValue (concurrentHandlerHolder == null ? IntPtr.Zero : ((global::Java.Lang.Object) concurrentHandlerHolder).Handle);
				// StartCreateInstance makes the Java object for the real managed type, SetHandle
				// takes over its local reference, and FinishCreateInstance then runs the
				// two-argument constructor with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/solretec/core/handler/ConcurrentHandlerHolder;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/solretec/core/handler/ConcurrentHandlerHolder;)V", this, __args);
			} finally {
				// Both wrappers stay reachable until construction ends, because only their raw
				// handles were placed in the argument buffer.
				GC.KeepAlive (inputContext);
				GC.KeepAlive (concurrentHandlerHolder);
			}
		}

		static Delegate? cb_getConnectionState;
#pragma warning disable 0169
		static Delegate GetGetConnectionStateHandler ()
		{
			// Built on the first request and kept in cb_getConnectionState for later requests.
			if (cb_getConnectionState == null)
				cb_getConnectionState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetConnectionState);
			return cb_getConnectionState;
		}

		/// <summary>
		/// Called from Java when getConnectionState runs on an object whose managed type overrides
		/// ConnectionState; it borrows the this handle and returns a new local reference to the
		/// managed result.
		/// </summary>
		static IntPtr n_GetConnectionState (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solretec.Core.Connection.ConnectionWatchDog __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Connection.ConnectionWatchDog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ConnectionState);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.connection']/class[@name='ConnectionWatchDog']/method[@name='getConnectionState' and count(parameter)=0]"
		public virtual unsafe global::Com.Solretec.Core.Connection.ConnectionState ConnectionState {
			[Register ("getConnectionState", "()Lcom/solretec/core/connection/ConnectionState;", "GetGetConnectionStateHandler")]
			get {
				const string __id = "getConnectionState.()Lcom/solretec/core/connection/ConnectionState;";
				// Virtual dispatch lets an override in a Java subclass decide the state; the
				// wrapper takes over the result with TransferLocalRef, and the ! asserts it is
				// non-null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Connection.ConnectionState> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_isConnected;
#pragma warning disable 0169
		static Delegate GetIsConnectedHandler ()
		{
			if (cb_isConnected == null)
				cb_isConnected = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsConnected);
			return cb_isConnected;
		}

		/// <summary>
		/// Java-to-managed entry for isConnected; the managed bool is returned directly as the JNI
		/// boolean, with no reference to manage.
		/// </summary>
		static bool n_IsConnected (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solretec.Core.Connection.ConnectionWatchDog __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Connection.ConnectionWatchDog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsConnected;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.connection']/class[@name='ConnectionWatchDog']/method[@name='isConnected' and count(parameter)=0]"
		public virtual unsafe bool IsConnected {
			[Register ("isConnected", "()Z", "GetIsConnectedHandler")]
			get {
				const string __id = "isConnected.()Z";
				// The result is a primitive, so unlike ConnectionState no wrapper or reference
				// ownership is involved.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate? cb_registerReceiver_Lcom_solretec_core_connection_ConnectionChangeListener_;
#pragma warning disable 0169
		static Delegate GetRegisterReceiver_Lcom_solretec_core_connection_ConnectionChangeListener_Handler ()
		{
			if (cb_registerReceiver_Lcom_solretec_core_connection_ConnectionChangeListener_ == null)
				cb_registerReceiver_Lcom_solretec_core_connection_ConnectionChangeListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterReceiver_Lcom_solretec_core_connection_ConnectionChangeListener_);
			return cb_registerReceiver_Lcom_solretec_core_connection_ConnectionChangeListener_;
		}

		/// <summary>
		/// Borrows both the watchdog and the listener handles from the Java caller before
		/// forwarding to the managed RegisterReceiver.
		/// </summary>
		static void n_RegisterReceiver_Lcom_solretec_core_connection_ConnectionChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_connectionChangeListener)
		{
			global::Com.Solretec.Core.Connection.ConnectionWatchDog __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Connection.ConnectionWatchDog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Solretec.Core.Connection.IConnectionChangeListener? connectionChangeListener = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Connection.IConnectionChangeListener> (native_connectionChangeListener, JniHandleOwnership.DoNotTransfer)!;
			__this.RegisterReceiver (connectionChangeListener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.connection']/class[@name='ConnectionWatchDog']/method[@name='registerReceiver' and count(parameter)=1 and parameter[1][@type='com.solretec.core.connection.ConnectionChangeListener']]"
		[Register ("registerReceiver", "(Lcom/solretec/core/connection/ConnectionChangeListener;)V", "GetRegisterReceiver_Lcom_solretec_core_connection_ConnectionChangeListener_Handler")]
		public virtual unsafe void RegisterReceiver (global::Com.Solretec.Core.Connection.IConnectionChangeListener connectionChangeListener)
		{
			const string __id = "registerReceiver.(Lcom/solretec/core/connection/ConnectionChangeListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Although the parameter is not marked nullable, a null listener is still sent as
				// IntPtr.Zero rather than rejected here.
				__args [0] = new JniArgumentValue (connectionChangeListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) connectionChangeListener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener wrapper alive for the whole Java call, since only its handle
				// was passed.
				GC.KeepAlive (connectionChangeListener);
			}
		}

		/// <summary>
		/// The single table through which every member above finds its Java class and methods; it
		/// is ready before the first call because it is a static readonly field.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/connection/ConnectionWatchDog", typeof (ConnectionWatchDog));
	}
}
