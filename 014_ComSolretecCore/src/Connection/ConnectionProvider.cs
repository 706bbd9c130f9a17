/*
 * Wraps the Java class com/solretec/core/connection/ConnectionProvider so managed code can create
 * it and call provideConnection, which turns a RequestModel into an HttpsURLConnection. Outgoing
 * calls use the static _members table, which looks up the Java class and method IDs. Calls from
 * Java into a managed subclass arrive at n_ProvideConnection through the handler delegate named in
 * the Register attribute. Each wrapper holds one JNI handle: the protected constructor adopts an
 * existing Java object, and the public constructor creates a new one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Connection
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.connection']/class[@name='ConnectionProvider']"
	[global::Android.Runtime.Register ("com/solretec/core/connection/ConnectionProvider", DoNotGenerateAcw=true)]
	public class ConnectionProvider : global::Java.Lang.Object {

		/// <summary>
		/// Returns the same JNI class handle as ThresholdClass, which _members looks up from the
		/// registered class name.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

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
		/// Wraps an existing Java object instead of creating one; transfer decides whether this
		/// wrapper takes ownership of javaReference or only borrows it.
		/// </summary>
		protected ConnectionProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.core.connection']/class[@name='ConnectionProvider']/constructor[@name='ConnectionProvider' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ConnectionProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A subclass constructor or the runtime may already have bound a Java instance, and
			// creating another here would orphan it.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Creation has three steps: StartCreateInstance makes the Java object for the actual
			// managed type, SetHandle binds it and takes over the local reference, then
			// FinishCreateInstance runs the ()V constructor on it.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate? cb_provideConnection_Lcom_solretec_core_request_model_RequestModel_;
#pragma warning disable 0169
		static Delegate GetProvideConnection_Lcom_solretec_core_request_model_RequestModel_Handler ()
		{
			// The delegate is built on the first request and cached, so later requests reuse the
			// same instance.
			if (cb_provideConnection_Lcom_solretec_core_request_model_RequestModel_ == null)
				cb_provideConnection_Lcom_solretec_core_request_model_RequestModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ProvideConnection_Lcom_solretec_core_request_model_RequestModel_);
			return cb_provideConnection_Lcom_solretec_core_request_model_RequestModel_;
		}

		/// <summary>
		/// Runs when Java calls provideConnection on an object whose managed type overrides
		/// ProvideConnection. Both handles are borrowed (DoNotTransfer) because the Java caller
		/// owns them, and the result goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_ProvideConnection_Lcom_solretec_core_request_model_RequestModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_requestModel)
		{
			global::Com.Solretec.Core.Connection.ConnectionProvider __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Connection.ConnectionProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Solretec.Core.Request.Model.RequestModel? requestModel = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Request.Model.RequestModel> (native_requestModel, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.ProvideConnection (requestModel);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.connection']/class[@name='ConnectionProvider']/method[@name='provideConnection' and count(parameter)=1 and parameter[1][@type='com.solretec.core.request.model.RequestModel']]"
		[global::Android.Runtime.Register ("provideConnection", "(Lcom/solretec/core/request/model/RequestModel;)Ljavax/net/ssl/HttpsURLConnection;", "GetProvideConnection_Lcom_solretec_core_request_model_RequestModel_Handler")]
		public virtual unsafe global::Javax.Net.Ssl.HttpsURLConnection? ProvideConnection (global::Com.Solretec.Core.Request.Model.RequestModel? requestModel)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null requestModel is passed as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue (requestModel == null ? IntPtr.Zero : ((global::Java.Lang.Object) requestModel).Handle);
				// The member key is the Java method name and its JNI signature joined by a dot;
				// the virtual call lets an override in a Java subclass take effect.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("provideConnection.(Lcom/solretec/core/request/model/RequestModel;)Ljavax/net/ssl/HttpsURLConnection;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Javax.Net.Ssl.HttpsURLConnection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps requestModel's wrapper reachable until the Java call has returned, since
				// only its raw handle was passed.
				GC.KeepAlive (requestModel);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/connection/ConnectionProvider", typeof (ConnectionProvider));
	}
}
