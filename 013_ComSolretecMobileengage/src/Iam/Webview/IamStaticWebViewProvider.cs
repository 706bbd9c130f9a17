/*
 * Exposes a Java class that hands out web view wrapper objects, and its nested companion, to
 * managed code through JNI. Every call goes through the shared static _members table, which finds
 * Java methods by name-and-signature strings. ProvideWebView is dispatched virtually and
 * registered with a callback handler, so a managed subclass that overrides it is reached when Java
 * code calls provideWebView. The Companion property calls its Java accessors non-virtually
 * instead.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Mobileengage.Iam.Webview;

[global::Android.Runtime.Register ("com/solretec/mobileengage/iam/webview/IamStaticWebViewProvider", DoNotGenerateAcw=true)]
public class IamStaticWebViewProvider : global::Java.Lang.Object {

	/// <summary>
	/// Virtual dispatch lets a Java subclass override run. TransferLocalRef hands the returned
	/// local reference to the new wrapper, and a zero handle yields null.
	/// </summary>
	[Register ("provideWebView", "()Lcom/solretec/mobileengage/iam/webview/SolretecWebView;", "GetProvideWebViewHandler")]
	public virtual unsafe global::Com.Solretec.Mobileengage.Iam.Webview.SolretecWebView? ProvideWebView ()
	{
		const string __id = "provideWebView.()Lcom/solretec/mobileengage/iam/webview/SolretecWebView;";

		try {
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.Iam.Webview.SolretecWebView> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	/// <summary>
	/// Binds the Java class name to this managed type; every method lookup, class_ref and the
	/// threshold properties below read from this one table.
	/// </summary>
	static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solretec/mobileengage/iam/webview/IamStaticWebViewProvider", typeof (IamStaticWebViewProvider));

	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// The base class compares these with the object's runtime type to tell this bound type apart
	/// from managed subclasses.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	protected IamStaticWebViewProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public IamStaticWebViewProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A nonzero handle means this peer is being attached to a Java object that already exists,
		// so creating a second Java instance is skipped.
		if (Handle != IntPtr.Zero)
			return;

		try {
			// StartCreateInstance allocates the Java object and SetHandle takes ownership of its
			// local reference. Only then does FinishCreateInstance run the Java constructor on
			// this peer, which is why the handle must already be set.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		} finally {
		}
	}

	static Delegate? cb_provideWebView;
#pragma warning disable 0169
	/// <summary>
	/// Built once and cached in cb_provideWebView; it is found through the handler name in the
	/// Register attribute on ProvideWebView rather than called directly.
	/// </summary>
	static Delegate GetProvideWebViewHandler ()
	{
		if (cb_provideWebView is null)
			cb_provideWebView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ProvideWebView);
		return cb_provideWebView;
	}

	static IntPtr n_ProvideWebView (IntPtr jnienv, IntPtr native__this)
	{
		// DoNotTransfer leaves the receiver reference with Java; the managed result becomes a
		// fresh local reference for the Java caller.
		Com.Solretec.Mobileengage.Iam.Webview.IamStaticWebViewProvider __this = global::Java.Lang.Object.GetObject<Com.Solretec.Mobileengage.Iam.Webview.IamStaticWebViewProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.ProvideWebView ());
	}
#pragma warning restore 0169

	[global::Android.Runtime.Register ("com/solretec/mobileengage/iam/webview/IamStaticWebViewProvider$Companion", DoNotGenerateAcw=true)]
	public sealed class Companion : global::Java.Lang.Object {

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solretec/mobileengage/iam/webview/IamStaticWebViewProvider$Companion", typeof (IamStaticWebViewProvider.Companion));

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

		internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe global::Com.Solretec.Mobileengage.Iam.Webview.SolretecWebView? SolretecWebView {
			[global::Android.Runtime.Register ("getSolretecWebView", "()Lcom/solretec/mobileengage/iam/webview/SolretecWebView;", "")]
			get {
				const string __id = "getSolretecWebView.()Lcom/solretec/mobileengage/iam/webview/SolretecWebView;";

				try {
					// Non-virtual call: the exact Java getter runs. There is no managed override
					// hook, because the Register attribute names no handler.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.Iam.Webview.SolretecWebView> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setSolretecWebView", "(Lcom/solretec/mobileengage/iam/webview/SolretecWebView;)V", "")]
			set {
				const string __id = "setSolretecWebView.(Lcom/solretec/mobileengage/iam/webview/SolretecWebView;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent to Java as a Java null. SolretecWebView derives from
					// Java.Lang.Object, so no cast is needed to reach Handle.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}
	}
}
