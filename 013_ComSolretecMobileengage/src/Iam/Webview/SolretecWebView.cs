/*
 * Wraps a Java web view holder so managed code can read its WebView and WebViewClient, add a
 * JavaScript bridge, enable scripting, evaluate a JSON script, load HTML data, purge it, and set
 * its background colour and UI mode. Each public member forwards through the shared _members table
 * with virtual dispatch, turning managed arguments into JNI values and releasing any local string
 * references it made. Each overridable member also has a cached delegate and a static n_ callback,
 * found by the handler name in its Register attribute, so Java calls on a managed subclass reach
 * the managed override. The callbacks look up the managed peer without taking ownership of the
 * Java references they receive.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Mobileengage.Iam.Webview;

[Register ("com/solretec/mobileengage/iam/webview/SolretecWebView", DoNotGenerateAcw=true)]
public class SolretecWebView : global::Java.Lang.Object {

	/// <summary>
	/// Caches the delegate that routes Java calls of isNull to n_IsNull; it stays null until the
	/// handler is first requested.
	/// </summary>
	static Delegate? cb_isNull;
#pragma warning disable 0169
	/// <summary>
	/// Builds the delegate on first request and reuses it afterwards, so repeated registration
	/// returns the same object; every Get...Handler below follows this pattern.
	/// </summary>
	static Delegate GetIsNullHandler ()
	{
		if (cb_isNull is null)
			cb_isNull = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsNull);
		return cb_isNull;
	}

	static bool n_IsNull (IntPtr jnienv, IntPtr native__this)
	{
		// Resolves the managed peer for the Java receiver with DoNotTransfer, so Java keeps its
		// reference, then reads the managed IsNull property.
		return GetObject<Com.Solretec.Mobileengage.Iam.Webview.SolretecWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsNull;
	}
#pragma warning restore 0169

	static Delegate? cb_getWebView;
#pragma warning disable 0169
	static Delegate GetGetWebViewHandler ()
	{
		if (cb_getWebView is null)
			cb_getWebView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWebView);
		return cb_getWebView;
	}

	static IntPtr n_GetWebView (IntPtr jnienv, IntPtr native__this)
	{
		// ToLocalJniHandle gives the Java caller a new local reference to the returned WebView, or
		// zero for null.
		return JNIEnv.ToLocalJniHandle (GetObject<Com.Solretec.Mobileengage.Iam.Webview.SolretecWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.WebView);
	}
#pragma warning restore 0169

	static Delegate? cb_getWebViewClient;
#pragma warning disable 0169
	static Delegate GetGetWebViewClientHandler ()
	{
		if (cb_getWebViewClient is null)
			cb_getWebViewClient = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWebViewClient);
		return cb_getWebViewClient;
	}

	static IntPtr n_GetWebViewClient (IntPtr jnienv, IntPtr native__this)
	{
		return JNIEnv.ToLocalJniHandle (GetObject<Com.Solretec.Mobileengage.Iam.Webview.SolretecWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.WebViewClient);
	}
#pragma warning restore 0169

	static Delegate? cb_setWebViewClient_Landroid_webkit_WebViewClient_;
#pragma warning disable 0169
	/// <summary>
	/// Uses an Action because the Java setter returns void; the three IntPtr parameters are the JNI
	/// environment, the receiver and the client.
	/// </summary>
	static Delegate GetSetWebViewClient_Landroid_webkit_WebViewClient_Handler ()
	{
		if (cb_setWebViewClient_Landroid_webkit_WebViewClient_ is null)
			cb_setWebViewClient_Landroid_webkit_WebViewClient_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetWebViewClient_Landroid_webkit_WebViewClient_);
		return cb_setWebViewClient_Landroid_webkit_WebViewClient_;
	}

	static void n_SetWebViewClient_Landroid_webkit_WebViewClient_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
	{
		Com.Solretec.Mobileengage.Iam.Webview.SolretecWebView __this = GetObject<Com.Solretec.Mobileengage.Iam.Webview.SolretecWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// A zero value handle gives a null client, which is assigned as is.
		Android.Webkit.WebViewClient? value = GetObject<Android.Webkit.WebViewClient> (native_value, JniHandleOwnership.DoNotTransfer);
		__this.WebViewClient = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// Ties the Java class name to this type; all instance calls and class_ref resolve through it.
	/// </summary>
	static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solretec/mobileengage/iam/webview/SolretecWebView", typeof (SolretecWebView));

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

	protected SolretecWebView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
	public SolretecWebView () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Nonzero here means the peer is being attached to an existing Java object, so no new one
		// is made.
		if (Handle != IntPtr.Zero)
			return;

		try {
			// The handle must be set before FinishCreateInstance runs the Java no-argument
			// constructor against this peer.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		} finally {
		}
	}

	/// <summary>
	/// Read-only from managed code; each read is a fresh JNI call, so the value is not cached.
	/// </summary>
	public virtual unsafe bool IsNull {
		[global::Android.Runtime.Register ("isNull", "()Z", "GetIsNullHandler")]
		get {
			const string __id = "isNull.()Z";

			try {
				// The Java boolean result is returned directly, with no reference to release.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
	}

	public virtual unsafe global::Android.Webkit.WebView WebView {
		[global::Android.Runtime.Register ("getWebView", "()Landroid/webkit/WebView;", "GetGetWebViewHandler")]
		get {
			const string __id = "getWebView.()Landroid/webkit/WebView;";

			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Ownership of the returned local reference passes to the WebView wrapper through
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}
	}

	/// <summary>
	/// Both accessors are registered with handlers, so a managed subclass overriding this property
	/// is reached from Java for both getWebViewClient and setWebViewClient.
	/// </summary>
	public virtual unsafe global::Android.Webkit.WebViewClient? WebViewClient {
		[global::Android.Runtime.Register ("getWebViewClient", "()Landroid/webkit/WebViewClient;", "GetGetWebViewClientHandler")]
		get {
			const string __id = "getWebViewClient.()Landroid/webkit/WebViewClient;";

			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Webkit.WebViewClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		[global::Android.Runtime.Register ("setWebViewClient", "(Landroid/webkit/WebViewClient;)V", "GetSetWebViewClient_Landroid_webkit_WebViewClient_Handler")]
		set {
			const string __id = "setWebViewClient.(Landroid/webkit/WebViewClient;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null client is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive keeps value reachable until the Java call has returned, so a
				// collection cannot release its handle mid-call.
				global::System.GC.KeepAlive (value);
			}
		}
	}

	static Delegate? cb_addJavascriptInterface_Lcom_solretec_mobileengage_iam_jsbridge_IamJsBridge_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetAddJavascriptInterface_Lcom_solretec_mobileengage_iam_jsbridge_IamJsBridge_Ljava_lang_String_Handler ()
	{
		if (cb_addJavascriptInterface_Lcom_solretec_mobileengage_iam_jsbridge_IamJsBridge_Ljava_lang_String_ is null)
			cb_addJavascriptInterface_Lcom_solretec_mobileengage_iam_jsbridge_IamJsBridge_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddJavascriptInterface_Lcom_solretec_mobileengage_iam_jsbridge_IamJsBridge_Ljava_lang_String_);
		return cb_addJavascriptInterface_Lcom_solretec_mobileengage_iam_jsbridge_IamJsBridge_Ljava_lang_String_;
	}

	/// <summary>
	/// Both arguments are read without taking ownership, and the Java string is converted to a
	/// managed string before the managed method runs.
	/// </summary>
	static void n_AddJavascriptInterface_Lcom_solretec_mobileengage_iam_jsbridge_IamJsBridge_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsBridge, IntPtr native_name)
	{
		Com.Solretec.Mobileengage.Iam.Webview.SolretecWebView __this = GetObject<Com.Solretec.Mobileengage.Iam.Webview.SolretecWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		Com.Solretec.Mobileengage.Iam.Jsbridge.IamJsBridge? jsBridge = GetObject<Com.Solretec.Mobileengage.Iam.Jsbridge.IamJsBridge> (native_jsBridge, JniHandleOwnership.DoNotTransfer);
		string? name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
		__this.AddJavascriptInterface (jsBridge!, name!);
	}
#pragma warning restore 0169

	/// <summary>
	/// Forwards the bridge and its name to the Java addJavascriptInterface; a managed override is
	/// reached through the handler named in the attribute.
	/// </summary>
	[global::Android.Runtime.Register ("addJavascriptInterface", "(Lcom/solretec/mobileengage/iam/jsbridge/IamJsBridge;Ljava/lang/String;)V", "GetAddJavascriptInterface_Lcom_solretec_mobileengage_iam_jsbridge_IamJsBridge_Ljava_lang_String_Handler")]
	public virtual unsafe void AddJavascriptInterface (global::Com.Solretec.Mobileengage.Iam.Jsbridge.IamJsBridge? jsBridge, string? name)
	{
		const string __id = "addJavascriptInterface.(Lcom/solretec/mobileengage/iam/jsbridge/IamJsBridge;Ljava/lang/String;)V";
		// NewString makes a local reference, zero for a null name, that must be freed. It is
		// created before the try so the finally always has a value to delete.
		IntPtr native_name = JNIEnv.NewString (name);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Argument order must match the JNI signature: the bridge object first, then the name
			// string.
			__args [0] = new JniArgumentValue ((jsBridge == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsBridge).Handle);
			__args [1] = new JniArgumentValue (native_name);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Deleting the local reference keeps the JNI local reference table from filling when
			// this is called often; it runs even if the Java call throws.
			JNIEnv.DeleteLocalRef (native_name);
			global::System.GC.KeepAlive (jsBridge);
		}
	}

	static Delegate? cb_enableJavaScript;
#pragma warning disable 0169
	static Delegate GetEnableJavaScriptHandler ()
	{
		if (cb_enableJavaScript is null)
			cb_enableJavaScript = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EnableJavaScript);
		return cb_enableJavaScript;
	}

	static void n_EnableJavaScript (IntPtr jnienv, IntPtr native__this)
	{
		Com.Solretec.Mobileengage.Iam.Webview.SolretecWebView __this = GetObject<Com.Solretec.Mobileengage.Iam.Webview.SolretecWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.EnableJavaScript ();
	}
#pragma warning restore 0169

	[global::Android.Runtime.Register ("enableJavaScript", "()V", "GetEnableJavaScriptHandler")]
	public virtual unsafe void EnableJavaScript ()
	{
		const string __id = "enableJavaScript.()V";

		try {
			// The method takes no arguments, so null is passed for the argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	static Delegate? cb_evaluateJavascript_Lorg_json_JSONObject_;
#pragma warning disable 0169
	static Delegate GetEvaluateJavascript_Lorg_json_JSONObject_Handler ()
	{
		if (cb_evaluateJavascript_Lorg_json_JSONObject_ is null)
			cb_evaluateJavascript_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_EvaluateJavascript_Lorg_json_JSONObject_);
		return cb_evaluateJavascript_Lorg_json_JSONObject_;
	}

	static void n_EvaluateJavascript_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_script)
	{
		Com.Solretec.Mobileengage.Iam.Webview.SolretecWebView __this = GetObject<Com.Solretec.Mobileengage.Iam.Webview.SolretecWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		Org.Json.JSONObject? script = GetObject<Org.Json.JSONObject> (native_script, JniHandleOwnership.DoNotTransfer);
		__this.EvaluateJavascript (script!);
	}
#pragma warning restore 0169

	[global::Android.Runtime.Register ("evaluateJavascript", "(Lorg/json/JSONObject;)V", "GetEvaluateJavascript_Lorg_json_JSONObject_Handler")]
	public virtual unsafe void EvaluateJavascript (global::Org.Json.JSONObject? script)
	{
		const string __id = "evaluateJavascript.(Lorg/json/JSONObject;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null script reaches Java as null; the JSON object goes across as its handle and is
			// not serialized.
			__args [0] = new JniArgumentValue ((script == null) ? IntPtr.Zero : ((global::Java.Lang.Object) script).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (script);
		}
	}

	static Delegate? cb_loadDataWithBaseURL_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetLoadDataWithBaseURL_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
	{
		if (cb_loadDataWithBaseURL_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ is null)
			cb_loadDataWithBaseURL_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_LoadDataWithBaseURL_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
		return cb_loadDataWithBaseURL_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
	}

	/// <summary>
	/// All five strings are converted from Java without taking ownership, then forwarded in
	/// signature order.
	/// </summary>
	static void n_LoadDataWithBaseURL_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_baseUrl, IntPtr native_data, IntPtr native_mimeType, IntPtr native_encoding, IntPtr native_historyUrl)
	{
		Com.Solretec.Mobileengage.Iam.Webview.SolretecWebView __this = GetObject<Com.Solretec.Mobileengage.Iam.Webview.SolretecWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? baseUrl = JNIEnv.GetString (native_baseUrl, JniHandleOwnership.DoNotTransfer);
		string? data = JNIEnv.GetString (native_data, JniHandleOwnership.DoNotTransfer);
		string? mimeType = JNIEnv.GetString (native_mimeType, JniHandleOwnership.DoNotTransfer);
		string? encoding = JNIEnv.GetString (native_encoding, JniHandleOwnership.DoNotTransfer);
		string? historyUrl = JNIEnv.GetString (native_historyUrl, JniHandleOwnership.DoNotTransfer);
		__this.LoadDataWithBaseURL (baseUrl!, data!, mimeType!, encoding!, historyUrl!);
	}
#pragma warning restore 0169

	/// <summary>
	/// Forwards loadDataWithBaseURL to Java with all five strings, any of which may be null.
	/// </summary>
	[global::Android.Runtime.Register ("loadDataWithBaseURL", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetLoadDataWithBaseURL_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
	public virtual unsafe void LoadDataWithBaseURL (string? baseUrl, string? data, string? mimeType, string? encoding, string? historyUrl)
	{
		const string __id = "loadDataWithBaseURL.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
		// Five local references are made up front, one per argument; a null string gives zero.
		IntPtr native_baseUrl = JNIEnv.NewString (baseUrl);
		IntPtr native_data = JNIEnv.NewString (data);
		IntPtr native_mimeType = JNIEnv.NewString (mimeType);
		IntPtr native_encoding = JNIEnv.NewString (encoding);
		IntPtr native_historyUrl = JNIEnv.NewString (historyUrl);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			// Positions 0 to 4 follow the Java signature: base URL, data, MIME type, encoding,
			// history URL. Swapping two would pass the wrong string with no type error.
			__args [0] = new JniArgumentValue (native_baseUrl);
			__args [1] = new JniArgumentValue (native_data);
			__args [2] = new JniArgumentValue (native_mimeType);
			__args [3] = new JniArgumentValue (native_encoding);
			__args [4] = new JniArgumentValue (native_historyUrl);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Every local reference is released in finally, so none leaks if loadDataWithBaseURL
			// throws.
			JNIEnv.DeleteLocalRef (native_baseUrl);
			JNIEnv.DeleteLocalRef (native_data);
			JNIEnv.DeleteLocalRef (native_mimeType);
			JNIEnv.DeleteLocalRef (native_encoding);
			JNIEnv.DeleteLocalRef (native_historyUrl);
		}
	}

	static Delegate? cb_purge;
#pragma warning disable 0169
	static Delegate GetPurgeHandler ()
	{
		if (cb_purge is null)
			cb_purge = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Purge);
		return cb_purge;
	}

	static void n_Purge (IntPtr jnienv, IntPtr native__this)
	{
		Com.Solretec.Mobileengage.Iam.Webview.SolretecWebView __this = GetObject<Com.Solretec.Mobileengage.Iam.Webview.SolretecWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.Purge ();
	}
#pragma warning restore 0169

	[global::Android.Runtime.Register ("purge", "()V", "GetPurgeHandler")]
	public virtual unsafe void Purge ()
	{
		const string __id = "purge.()V";

		try {
			// Virtual call, so a Java subclass override of purge runs if present.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	static Delegate? cb_setBackgroundColor_I;
#pragma warning disable 0169
	static Delegate GetSetBackgroundColor_IHandler ()
	{
		if (cb_setBackgroundColor_I is null)
			cb_setBackgroundColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBackgroundColor_I);
		return cb_setBackgroundColor_I;
	}

	/// <summary>
	/// The int arrives by value and is forwarded untouched.
	/// </summary>
	static void n_SetBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int value)
	{
		Com.Solretec.Mobileengage.Iam.Webview.SolretecWebView __this = GetObject<Com.Solretec.Mobileengage.Iam.Webview.SolretecWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.SetBackgroundColor (value);
	}
#pragma warning restore 0169

	[global::Android.Runtime.Register ("setBackgroundColor", "(I)V", "GetSetBackgroundColor_IHandler")]
	public virtual unsafe void SetBackgroundColor (int value)
	{
		const string __id = "setBackgroundColor.(I)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A plain int needs no reference to release or keep alive, so the finally block is
			// empty.
			__args [0] = new JniArgumentValue (value);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
		}
	}

	static Delegate? cb_setUiMode;
#pragma warning disable 0169
	static Delegate GetSetUiModeHandler ()
	{
		if (cb_setUiMode is null)
			cb_setUiMode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetUiMode);
		return cb_setUiMode;
	}

	static void n_SetUiMode (IntPtr jnienv, IntPtr native__this)
	{
		Com.Solretec.Mobileengage.Iam.Webview.SolretecWebView __this = GetObject<Com.Solretec.Mobileengage.Iam.Webview.SolretecWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.SetUiMode ();
	}
#pragma warning restore 0169

	[global::Android.Runtime.Register ("setUiMode", "()V", "GetSetUiModeHandler")]
	public virtual unsafe void SetUiMode ()
	{
		const string __id = "setUiMode.()V";

		try {
			// Takes no arguments; the mode that is applied is decided on the Java side.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

}
