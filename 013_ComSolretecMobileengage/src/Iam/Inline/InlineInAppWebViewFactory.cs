/*
 * Exposes a Java-side factory to .NET: calling Create passes the listener to the Java create
 * method over JNI and wraps the returned Java web view as a managed SolretecWebView. In the other
 * direction, Java reaches a managed override of Create through the cached delegate and the n_
 * callback, which unwraps the raw handles and calls Create again. Both paths find the Java class
 * and method through the shared static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Mobileengage.Iam.Inline
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.mobileengage.iam.inline']/class[@name='InlineInAppWebViewFactory']"
	[global::Android.Runtime.Register ("com/solretec/mobileengage/iam/inline/InlineInAppWebViewFactory", DoNotGenerateAcw=true)]
	public class InlineInAppWebViewFactory : global::Java.Lang.Object {


		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.iam.inline']/class[@name='InlineInAppWebViewFactory']/method[@name='create' and count(parameter)=1 and parameter[1][@type='com.solretec.mobileengage.iam.webview.MessageLoadedListener']]"
		[global::Android.Runtime.Register ("create", "(Lcom/solretec/mobileengage/iam/webview/MessageLoadedListener;)Lcom/solretec/mobileengage/iam/webview/SolretecWebView;", "GetCreate_Lcom_solretec_mobileengage_iam_webview_MessageLoadedListener_Handler")]
		public virtual unsafe global::Com.Solretec.Mobileengage.Iam.Webview.SolretecWebView? Create (global::Com.Solretec.Mobileengage.Iam.Webview.IMessageLoadedListener? messageLoadedListener)
		{
			// The key joins the Java method name with its JNI signature, so _members resolves
			// exactly this one-argument overload.
			const string __id = "create.(Lcom/solretec/mobileengage/iam/webview/MessageLoadedListener;)Lcom/solretec/mobileengage/iam/webview/SolretecWebView;";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null listener becomes IntPtr.Zero, which Java receives as null; otherwise the
				// wrapper's handle is passed.
				__args [0] = new global::Java.Interop.JniArgumentValue ((messageLoadedListener == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) messageLoadedListener).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the local reference returned by Java to the managed
				// wrapper, which takes over releasing it.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.Iam.Webview.SolretecWebView> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the listener wrapper reachable until the Java call has returned, so
				// collecting it cannot invalidate the handle still in use.
				global::System.GC.KeepAlive (messageLoadedListener);
			}
		}

		static Delegate? cb_create_Lcom_solretec_mobileengage_iam_webview_MessageLoadedListener_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Create names this method; it builds the native-callable
		/// delegate on the first request and returns the cached one afterwards.
		/// </summary>
		static Delegate GetCreate_Lcom_solretec_mobileengage_iam_webview_MessageLoadedListener_Handler ()
		{
			if (cb_create_Lcom_solretec_mobileengage_iam_webview_MessageLoadedListener_ is null)
				cb_create_Lcom_solretec_mobileengage_iam_webview_MessageLoadedListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Create_Lcom_solretec_mobileengage_iam_webview_MessageLoadedListener_);
			return cb_create_Lcom_solretec_mobileengage_iam_webview_MessageLoadedListener_;
		}

		/// <summary>
		/// Entry point for Java calls into a managed subclass that overrides Create: both incoming
		/// handles are wrapped with DoNotTransfer because Java still owns them, then the virtual
		/// Create runs and its result goes back as a new local reference.
		/// </summary>
		static IntPtr n_Create_Lcom_solretec_mobileengage_iam_webview_MessageLoadedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messageLoadedListener)
		{
			global::Com.Solretec.Mobileengage.Iam.Inline.InlineInAppWebViewFactory? __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.Iam.Inline.InlineInAppWebViewFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Solretec.Mobileengage.Iam.Webview.IMessageLoadedListener? messageLoadedListener = global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.Iam.Webview.IMessageLoadedListener> (native_messageLoadedListener, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.Create (messageLoadedListener);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds the Java class name to this managed type; method lookups, the class handle and
		/// both threshold properties all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/iam/inline/InlineInAppWebViewFactory", typeof (InlineInAppWebViewFactory));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer states whether the wrapper takes over the given
		/// reference. With no public constructor, instances come from Java or from subclasses.
		/// </summary>
		protected InlineInAppWebViewFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.IntPtr ThresholdClass {
			// Along with ThresholdType, tells the base Java.Lang.Object which Java class and
			// managed type this binding stands for.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
