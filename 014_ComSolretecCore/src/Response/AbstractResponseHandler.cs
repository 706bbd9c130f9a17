/*
 * Binds the Java class com/solretec/core/response/AbstractResponseHandler to managed code through
 * JNI, so C# can subclass it or wrap Java instances of it. Java reaches a managed override of
 * handleResponse or shouldHandleResponse through the static Get...Handler methods. These return
 * cached delegates to the n_ methods, which turn the raw JNI handles into managed peers and call
 * the abstract members. Calls from managed code to Java go through _members, the shared lookup for
 * the Java class and its methods. AbstractResponseHandlerInvoker is the concrete form used for
 * Java instances that have no managed subclass.
 */
using System;
using Android.Runtime;
using Com.Solretec.Core.Response;
using Java.Interop;

namespace Com.Solretec.Core.Response {

	/// <summary>
	/// DoNotGenerateAcw means no Java wrapper class is emitted for this type; it maps onto the
	/// existing Java class named here.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/core/response/AbstractResponseHandler", DoNotGenerateAcw=true)]
	public abstract class AbstractResponseHandler : global::Java.Lang.Object {
		/// <summary>
		/// The third Register argument names the static method that supplies the JNI callback,
		/// which is how a Java call reaches an override in a managed subclass.
		/// </summary>
		[global::Android.Runtime.Register ("handleResponse", "(Lcom/solretec/core/response/ResponseModel;)V", "GetHandleResponse_Lcom_solretec_core_response_ResponseModel_Handler")]
		public abstract void HandleResponse (global::Com.Solretec.Core.Response.ResponseModel responseModel);

		[global::Android.Runtime.Register ("shouldHandleResponse", "(Lcom/solretec/core/response/ResponseModel;)Z", "GetShouldHandleResponse_Lcom_solretec_core_response_ResponseModel_Handler")]
		public abstract bool ShouldHandleResponse (global::Com.Solretec.Core.Response.ResponseModel responseModel);

		/// <summary>
		/// Handle of the Java class object, resolved through _members; new hides the inherited
		/// member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, tells the Java.Lang.Object base which Java class and managed type
		/// this binding stands for, so it can tell this type apart from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether the peer takes over the
		/// JNI reference.
		/// </summary>
		protected AbstractResponseHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Passing IntPtr.Zero to the base defers creating the Java object. If Handle is already
		/// set, the peer was bound during Java-side construction and nothing more happens.
		/// Otherwise StartCreateInstance allocates a Java object for this.GetType(), SetHandle
		/// takes ownership of its local reference, and FinishCreateInstance runs the Java ()V
		/// constructor.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public AbstractResponseHandler () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Built on first request and then reused; the static field keeps the delegate referenced
		/// while native code may call it.
		/// </summary>
		static Delegate? cb_handleResponse_Lcom_solretec_core_response_ResponseModel_;
		static Delegate GetHandleResponse_Lcom_solretec_core_response_ResponseModel_Handler ()
		{
			if (cb_handleResponse_Lcom_solretec_core_response_ResponseModel_ == null)
				cb_handleResponse_Lcom_solretec_core_response_ResponseModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_HandleResponse_Lcom_solretec_core_response_ResponseModel_);
			return cb_handleResponse_Lcom_solretec_core_response_ResponseModel_;
		}

		/// <summary>
		/// Java calls this for handleResponse. Both handles are borrowed from the JNI call, so
		/// DoNotTransfer leaves them with the caller, and the managed peers for them go to the
		/// override.
		/// </summary>
		static void n_HandleResponse_Lcom_solretec_core_response_ResponseModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_responseModel)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Solretec.Core.Response.AbstractResponseHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var responseModel = global::Java.Lang.Object.GetObject<Com.Solretec.Core.Response.ResponseModel> (native_responseModel, JniHandleOwnership.DoNotTransfer)!;
			__this.HandleResponse (responseModel);
		}

		/// <summary>
		/// Calls Java processResponse nonvirtually, so the Java class's own implementation runs.
		/// The empty connector means no managed override is hooked up for Java callers. A null
		/// model is sent as a Java null.
		/// </summary>
		[Register ("processResponse", "(Lcom/solretec/core/response/ResponseModel;)V", "")]
		public unsafe void ProcessResponse (global::Com.Solretec.Core.Response.ResponseModel? responseModel)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((responseModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) responseModel).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("processResponse.(Lcom/solretec/core/response/ResponseModel;)V", this, __args);
			} finally {
				// Keeps the managed wrapper, and so its handle, from being collected while the
				// Java call still uses it.
				global::System.GC.KeepAlive (responseModel);
			}
		}

		static Delegate? cb_shouldHandleResponse_Lcom_solretec_core_response_ResponseModel_;
		static Delegate GetShouldHandleResponse_Lcom_solretec_core_response_ResponseModel_Handler ()
		{
			if (cb_shouldHandleResponse_Lcom_solretec_core_response_ResponseModel_ == null)
				cb_shouldHandleResponse_Lcom_solretec_core_response_ResponseModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ShouldHandleResponse_Lcom_solretec_core_response_ResponseModel_);
			return cb_shouldHandleResponse_Lcom_solretec_core_response_ResponseModel_;
		}

		/// <summary>
		/// Same path as n_HandleResponse, with the override's bool returned to Java as the Z
		/// result.
		/// </summary>
		static bool n_ShouldHandleResponse_Lcom_solretec_core_response_ResponseModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_responseModel)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Solretec.Core.Response.AbstractResponseHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var responseModel = global::Java.Lang.Object.GetObject<Com.Solretec.Core.Response.ResponseModel> (native_responseModel, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.ShouldHandleResponse (responseModel);
			return __ret;
		}

		/// <summary>
		/// Shared lookup for the Java class and its members; every handle, constructor and method
		/// call here goes through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/response/AbstractResponseHandler", typeof (AbstractResponseHandler));

	}

	/// <summary>
	/// Concrete subclass that lets a Java instance of the abstract class be wrapped in managed
	/// code; it sends both abstract methods back to Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/core/response/AbstractResponseHandler", DoNotGenerateAcw=true)]
	internal class AbstractResponseHandlerInvoker : AbstractResponseHandler {

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public AbstractResponseHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// InvokeAbstractVoidMethod dispatches virtually on the Java object, so the Java-side
		/// handleResponse runs; a null argument is sent as a Java null.
		/// </summary>
		[global::Android.Runtime.Register ("handleResponse", "(Lcom/solretec/core/response/ResponseModel;)V", "GetHandleResponse_Lcom_solretec_core_response_ResponseModel_Handler")]
		public override unsafe void HandleResponse (global::Com.Solretec.Core.Response.ResponseModel responseModel)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((responseModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) responseModel).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("handleResponse.(Lcom/solretec/core/response/ResponseModel;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (responseModel);
			}
		}

		/// <summary>
		/// Same marshalling as HandleResponse, returning the Java method's boolean result.
		/// </summary>
		[global::Android.Runtime.Register ("shouldHandleResponse", "(Lcom/solretec/core/response/ResponseModel;)Z", "GetShouldHandleResponse_Lcom_solretec_core_response_ResponseModel_Handler")]
		public override unsafe bool ShouldHandleResponse (global::Com.Solretec.Core.Response.ResponseModel responseModel)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((responseModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) responseModel).Handle);
				bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod ("shouldHandleResponse.(Lcom/solretec/core/response/ResponseModel;)Z", this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (responseModel);
			}
		}

		/// <summary>
		/// Member table keyed to the invoker type, so ThresholdType reports
		/// AbstractResponseHandlerInvoker rather than the abstract base.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/response/AbstractResponseHandler", typeof (AbstractResponseHandlerInvoker));

	}

}
