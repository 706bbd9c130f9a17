/*
 * Exposes one static Java function that applies a UI mode to a platform WebView, callable without
 * any instance. The internal constructor only wraps existing Java references, so managed code does
 * not create instances.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Mobileengage.Iam.Webview;

[Register ("com/solretec/mobileengage/iam/webview/SolretecWebViewKt", DoNotGenerateAcw=true)]
public sealed class SolretecWebViewKt : global::Java.Lang.Object {

	static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solretec/mobileengage/iam/webview/SolretecWebViewKt", typeof (SolretecWebViewKt));

	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	internal SolretecWebViewKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	[global::Android.Runtime.Register ("setUiModeAutomatically", "(Landroid/webkit/WebView;)V", "")]
	public static unsafe void SetUiModeAutomatically (global::Android.Webkit.WebView? obj)
	{
		const string __id = "setUiModeAutomatically.(Landroid/webkit/WebView;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			// Static call through StaticMethods: no receiver is passed, only the argument array,
			// and a null view reaches Java as null.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			// Keeps obj reachable until the static call has returned.
			global::System.GC.KeepAlive (obj);
		}
	}

}
