/*
 * Exposes a Java-side factory to .NET that builds an IamJsBridge from a JSCommandFactory and an
 * InAppMessage. CreateJsBridge packs both objects into a two-slot JNI argument array, calls the
 * Java createJsBridge method through the shared _members table and wraps the returned object. When
 * a managed subclass overrides CreateJsBridge, Java reaches it through the lazily cached delegate
 * and the n_ callback, which rebuilds managed wrappers from the raw handles and calls the
 * override. The static _members field is the single source for the Java class name, method lookup
 * and class handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Mobileengage.Iam.Jsbridge
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.mobileengage.iam.jsbridge']/class[@name='IamJsBridgeFactory']"
	[global::Android.Runtime.Register ("com/solretec/mobileengage/iam/jsbridge/IamJsBridgeFactory", DoNotGenerateAcw=true)]
	public class IamJsBridgeFactory : global::Java.Lang.Object {


		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.iam.jsbridge']/class[@name='IamJsBridgeFactory']/method[@name='createJsBridge' and count(parameter)=2 and parameter[1][@type='com.solretec.mobileengage.iam.jsbridge.JSCommandFactory'] and parameter[2][@type='com.solretec.mobileengage.iam.model.InAppMessage']]"
		[global::Android.Runtime.Register ("createJsBridge", "(Lcom/solretec/mobileengage/iam/jsbridge/JSCommandFactory;Lcom/solretec/mobileengage/iam/model/InAppMessage;)Lcom/solretec/mobileengage/iam/jsbridge/IamJsBridge;", "GetCreateJsBridge_Lcom_solretec_mobileengage_iam_jsbridge_JSCommandFactory_Lcom_solretec_mobileengage_iam_model_InAppMessage_Handler")]
		public unsafe virtual global::Com.Solretec.Mobileengage.Iam.Jsbridge.IamJsBridge? CreateJsBridge (global::Com.Solretec.Mobileengage.Iam.Jsbridge.JSCommandFactory? jsCommandFactory, global::Com.Solretec.Mobileengage.Iam.Model.InAppMessage? inAppMessage)
		{
			// Method name plus JNI signature; the two parameter types and the return type in the
			// signature must match the Java method for the lookup to find it.
			const string __id = "createJsBridge.(Lcom/solretec/mobileengage/iam/jsbridge/JSCommandFactory;Lcom/solretec/mobileengage/iam/model/InAppMessage;)Lcom/solretec/mobileengage/iam/jsbridge/IamJsBridge;";
			try {
				// The argument array lives on the stack only for this call; slot order must follow
				// the Java parameter order, factory first, message second.
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((jsCommandFactory == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) jsCommandFactory).Handle);
				// For example, a null inAppMessage puts IntPtr.Zero in slot 1, so Java receives
				// null for that parameter while slot 0 still carries the factory handle.
				__args [1] = new global::Java.Interop.JniArgumentValue ((inAppMessage == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) inAppMessage).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives the returned local reference to the IamJsBridge wrapper,
				// which then releases it.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.Iam.Jsbridge.IamJsBridge> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both wrappers stay reachable until after the Java call, so neither handle placed
				// in the array can be released mid-call.
				global::System.GC.KeepAlive (jsCommandFactory);
				global::System.GC.KeepAlive (inAppMessage);
			}
		}

		static Delegate? cb_createJsBridge_Lcom_solretec_mobileengage_iam_jsbridge_JSCommandFactory_Lcom_solretec_mobileengage_iam_model_InAppMessage_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on CreateJsBridge; creates the delegate once and returns
		/// the cached instance on later calls.
		/// </summary>
		static Delegate GetCreateJsBridge_Lcom_solretec_mobileengage_iam_jsbridge_JSCommandFactory_Lcom_solretec_mobileengage_iam_model_InAppMessage_Handler ()
		{
			if (cb_createJsBridge_Lcom_solretec_mobileengage_iam_jsbridge_JSCommandFactory_Lcom_solretec_mobileengage_iam_model_InAppMessage_ is null)
				cb_createJsBridge_Lcom_solretec_mobileengage_iam_jsbridge_JSCommandFactory_Lcom_solretec_mobileengage_iam_model_InAppMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CreateJsBridge_Lcom_solretec_mobileengage_iam_jsbridge_JSCommandFactory_Lcom_solretec_mobileengage_iam_model_InAppMessage_);
			return cb_createJsBridge_Lcom_solretec_mobileengage_iam_jsbridge_JSCommandFactory_Lcom_solretec_mobileengage_iam_model_InAppMessage_;
		}

		/// <summary>
		/// Called from Java when a managed subclass overrides CreateJsBridge: the three incoming
		/// handles are wrapped with DoNotTransfer since Java keeps ownership, the virtual method
		/// runs, and ToLocalJniHandle returns its result to Java as a fresh local reference.
		/// </summary>
		static IntPtr n_CreateJsBridge_Lcom_solretec_mobileengage_iam_jsbridge_JSCommandFactory_Lcom_solretec_mobileengage_iam_model_InAppMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsCommandFactory, IntPtr native_inAppMessage)
		{
			global::Com.Solretec.Mobileengage.Iam.Jsbridge.IamJsBridgeFactory? __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.Iam.Jsbridge.IamJsBridgeFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Solretec.Mobileengage.Iam.Jsbridge.JSCommandFactory? jsCommandFactory = global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.Iam.Jsbridge.JSCommandFactory> (native_jsCommandFactory, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Solretec.Mobileengage.Iam.Model.InAppMessage? inAppMessage = global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.Iam.Model.InAppMessage> (native_inAppMessage, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.CreateJsBridge (jsCommandFactory, inAppMessage);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Ties the Java class path to this managed type; CreateJsBridge, class_ref and the
		/// threshold properties all resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/iam/jsbridge/IamJsBridgeFactory", typeof (IamJsBridgeFactory));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Used when wrapping an existing Java instance; transfer decides whether the wrapper takes
		/// ownership of javaReference.
		/// </summary>
		protected IamJsBridgeFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.IntPtr ThresholdClass {
			// With ThresholdType, identifies this binding's Java class and managed type to the
			// base Java.Lang.Object.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
