/*
 * Binds an open Java class that is built from a storage object and a default endpoint string and
 * reports an endpoint host. .NET code may subclass it: the public constructor creates the Java
 * peer for the runtime type of this. ProvideEndpointHost is virtual with a registered callback, so
 * Java calls to provideEndpointHost on a subclass instance land in the .NET override through
 * n_ProvideEndpointHost. Calls made from .NET reach Java through virtual JNI invocation.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Endpoint {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.endpoint']/class[@name='ServiceEndpointProvider']"
	[Register ("com/solretec/core/endpoint/ServiceEndpointProvider", DoNotGenerateAcw=true)]
	public class ServiceEndpointProvider : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/endpoint/ServiceEndpointProvider", typeof (ServiceEndpointProvider));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Protected so the runtime and subclasses can wrap an existing Java object without
		/// constructing a new one.
		/// </summary>
		protected ServiceEndpointProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.core.endpoint']/class[@name='ServiceEndpointProvider']/constructor[@name='ServiceEndpointProvider' and count(parameter)=2 and parameter[1][@type='com.solretec.core.storage.Storage'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Lcom/solretec/core/storage/Storage;Ljava/lang/String;)V", "")]
		public unsafe ServiceEndpointProvider (global::Com.Solretec.Core.Storage.IStorage? serviceUrlStorage, string? defaultEndpoint) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object exists for this peer, so
			// construction stops instead of making a second one.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/solretec/core/storage/Storage;Ljava/lang/String;)V";
			IntPtr native_defaultEndpoint = JNIEnv.NewString (defaultEndpoint);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null storage is sent as IntPtr.Zero; otherwise the storage must derive from
				// Java.Lang.Object for the cast to succeed.
				__args [0] = new JniArgumentValue ((serviceUrlStorage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serviceUrlStorage).Handle);
				__args [1] = new JniArgumentValue (native_defaultEndpoint);
				// Passing the concrete runtime type lets a subclass get its own Java peer class.
				// SetHandle binds the new reference before FinishCreateInstance runs the Java
				// constructor with the same two arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_defaultEndpoint);
				// The string reference is freed, and the storage wrapper kept alive, only after
				// both creation steps have finished.
				GC.KeepAlive (serviceUrlStorage);
			}
		}

		/// <summary>
		/// Cached callback delegate, built on first request by the handler method named in the
		/// Register attribute below.
		/// </summary>
		static Delegate? cb_provideEndpointHost;
#pragma warning disable 0169
		static Delegate GetProvideEndpointHostHandler ()
		{
			if (cb_provideEndpointHost == null)
				cb_provideEndpointHost = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ProvideEndpointHost);
			return cb_provideEndpointHost;
		}

		static IntPtr n_ProvideEndpointHost (IntPtr jnienv, IntPtr native__this)
		{
			// The Java this is borrowed, hence DoNotTransfer; the lookup finds or creates the
			// managed peer without taking the reference.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Endpoint.ServiceEndpointProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Runs the possibly overridden .NET method and returns a new local Java string to the
			// caller on the Java side.
			return JNIEnv.NewString (__this.ProvideEndpointHost ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.endpoint']/class[@name='ServiceEndpointProvider']/method[@name='provideEndpointHost' and count(parameter)=0]"
		[Register ("provideEndpointHost", "()Ljava/lang/String;", "GetProvideEndpointHostHandler")]
		public virtual unsafe string ProvideEndpointHost ()
		{
			const string __id = "provideEndpointHost.()Ljava/lang/String;";
			try {
				// When a .NET subclass calls base, the helper invokes Java's implementation
				// nonvirtually, so the call does not loop back into the override.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
