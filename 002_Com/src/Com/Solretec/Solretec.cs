/*
 * Gives managed code static access to a Java SDK facade: setup, contact identity, custom and
 * deep-link event tracking, and accessors for feature APIs. Every member forwards to a Java static
 * method or field through one cached JniPeerMembers keyed by the JNI class name. Each call is
 * identified by a "name.signature" string that must match the Java declaration exactly. Strings
 * and maps become JNI local references before a call and are released in finally blocks, and
 * object arguments go across as raw handles kept alive until the call returns. The feature
 * accessors hand back interface wrappers around Java objects rather than managed implementations.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec']/class[@name='Solretec']"
	[Register ("com/solretec/Solretec", DoNotGenerateAcw=true)]
	public sealed class Solretec : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec']/class[@name='Solretec']/field[@name='INSTANCE']"
		[Register ("INSTANCE")]
		public static global::Com.Solretec.Solretec Instance {
			get {
				// Reads the Java static field INSTANCE on every access; GetObject takes ownership
				// of the returned local reference through TransferLocalRef and yields a managed
				// wrapper for that Java singleton.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Solretec> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/solretec/Solretec;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Shared by every member below, so the JNI class and method IDs are looked up through one
		/// object; the type argument ties it to this managed class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/Solretec", typeof (global::Com.Solretec.Solretec));

		internal Solretec (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec']/class[@name='Solretec']/method[@name='getConfig' and count(parameter)=0]"
		public static unsafe global::Com.Solretec.Config.IConfigApi Config {
			[Register ("getConfig", "()Lcom/solretec/config/ConfigApi;", "")]
			get {
				// The id is the Java getter name plus its JNI signature, taking no arguments and
				// returning com/solretec/config/ConfigApi; a mismatch fails at the call, not at
				// build time.
				const string __id = "getConfig.()Lcom/solretec/config/ConfigApi;";
				// Called with null because the signature takes no arguments; nothing is cached, so
				// each property read calls the Java getter again.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef passes the local reference to the wrapper, so it is not freed
				// here; the other feature accessors below follow the same three steps with their
				// own getter and interface type.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.IConfigApi> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec']/class[@name='Solretec']/method[@name='getGeofence' and count(parameter)=0]"
		public static unsafe global::Com.Solretec.Geofence.IGeofenceApi Geofence {
			[Register ("getGeofence", "()Lcom/solretec/geofence/GeofenceApi;", "")]
			get {
				// Same pattern as Config, differing only in the Java getter and the returned
				// interface.
				const string __id = "getGeofence.()Lcom/solretec/geofence/GeofenceApi;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Geofence.IGeofenceApi> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec']/class[@name='Solretec']/method[@name='getInApp' and count(parameter)=0]"
		public static unsafe global::Com.Solretec.Inapp.IInAppApi InApp {
			[Register ("getInApp", "()Lcom/solretec/inapp/InAppApi;", "")]
			get {
				const string __id = "getInApp.()Lcom/solretec/inapp/InAppApi;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Inapp.IInAppApi> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec']/class[@name='Solretec']/method[@name='getMessageInbox' and count(parameter)=0]"
		public static unsafe global::Com.Solretec.Inbox.IMessageInboxApi MessageInbox {
			[Register ("getMessageInbox", "()Lcom/solretec/inbox/MessageInboxApi;", "")]
			get {
				const string __id = "getMessageInbox.()Lcom/solretec/inbox/MessageInboxApi;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Inbox.IMessageInboxApi> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec']/class[@name='Solretec']/method[@name='getOnEventAction' and count(parameter)=0]"
		public static unsafe global::Com.Solretec.Oneventaction.IOnEventActionApi OnEventAction {
			[Register ("getOnEventAction", "()Lcom/solretec/oneventaction/OnEventActionApi;", "")]
			get {
				const string __id = "getOnEventAction.()Lcom/solretec/oneventaction/OnEventActionApi;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Oneventaction.IOnEventActionApi> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec']/class[@name='Solretec']/method[@name='getPredict' and count(parameter)=0]"
		public static unsafe global::Com.Solretec.Predict.IPredictApi Predict {
			[Register ("getPredict", "()Lcom/solretec/predict/PredictApi;", "")]
			get {
				const string __id = "getPredict.()Lcom/solretec/predict/PredictApi;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.IPredictApi> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec']/class[@name='Solretec']/method[@name='getPush' and count(parameter)=0]"
		public static unsafe global::Com.Solretec.Push.IPushApi Push {
			[Register ("getPush", "()Lcom/solretec/push/PushApi;", "")]
			get {
				const string __id = "getPush.()Lcom/solretec/push/PushApi;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Push.IPushApi> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec']/class[@name='Solretec']/method[@name='clearContact' and count(parameter)=0]"
		[Register ("clearContact", "()V", "")]
		public static unsafe void ClearContact ()
		{
			const string __id = "clearContact.()V";
			// No arguments are needed, so the args pointer is null, matching the "()V" signature.
			_members.StaticMethods.InvokeVoidMethod (__id, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec']/class[@name='Solretec']/method[@name='setAuthenticatedContact' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("setAuthenticatedContact", "(ILjava/lang/String;)V", "")]
		public static unsafe void SetAuthenticatedContact (int contactFieldId, global::System.String? openIdToken)
		{
			// A null openIdToken gives IntPtr.Zero, so Java receives null rather than an empty
			// string.
			var native_openIdToken = JNIEnv.NewString (openIdToken);
			const string __id = "setAuthenticatedContact.(ILjava/lang/String;)V";
			try {
				// The two slots follow the signature order "(ILjava/lang/String;)V": the int
				// first, then the string reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (contactFieldId);
				__args [1] = new JniArgumentValue (native_openIdToken);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Runs even if the Java call throws, so a local reference is not leaked into the
				// thread's JNI local reference table; deleting a zero handle from a null input
				// does nothing.
				JNIEnv.DeleteLocalRef (native_openIdToken);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec']/class[@name='Solretec']/method[@name='setContact' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("setContact", "(ILjava/lang/String;)V", "")]
		public static unsafe void SetContact (int contactFieldId, global::System.String? contactFieldValue)
		{
			// Same conversion and cleanup as SetAuthenticatedContact; a null value reaches Java as
			// null.
			var native_contactFieldValue = JNIEnv.NewString (contactFieldValue);
			const string __id = "setContact.(ILjava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (contactFieldId);
				__args [1] = new JniArgumentValue (native_contactFieldValue);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_contactFieldValue);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec']/class[@name='Solretec']/method[@name='setup' and count(parameter)=1 and parameter[1][@type='com.solretec.config.SolretecConfig']]"
		[Register ("setup", "(Lcom/solretec/config/SolretecConfig;)V", "")]
		public static unsafe void Setup (global::Com.Solretec.Config.SolretecConfig solretecConfig)
		{
			const string __id = "setup.(Lcom/solretec/config/SolretecConfig;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null config is passed as a zero handle, so Java sees null; otherwise the
				// existing Java peer handle is used directly with no copy.
				__args [0] = new JniArgumentValue (solretecConfig == null ? IntPtr.Zero : ((global::Java.Lang.Object) solretecConfig).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Without KeepAlive the GC could collect solretecConfig after its handle is read,
				// leaving Java holding a dead reference mid-call.
				GC.KeepAlive (solretecConfig);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec']/class[@name='Solretec']/method[@name='trackCustomEvent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map']]"
		[Register ("trackCustomEvent", "(Ljava/lang/String;Ljava/util/Map;)V", "")]
		public static unsafe void TrackCustomEvent (global::System.String? eventName, global::System.Collections.Generic.IDictionary<string, string>? eventAttributes)
		{
			var native_eventName = JNIEnv.NewString (eventName);
			// Builds a Java Map local reference from the dictionary; together with the string this
			// gives two local references that the finally block must release.
			var native_eventAttributes = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (eventAttributes);
			const string __id = "trackCustomEvent.(Ljava/lang/String;Ljava/util/Map;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_eventName);
				__args [1] = new JniArgumentValue (native_eventAttributes);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_eventName);
				// Both references are deleted whether or not the Java call succeeds.
				JNIEnv.DeleteLocalRef (native_eventAttributes);
			// Keeps the managed dictionary reachable until after the call and cleanup, so it is
			// not collected while the converted Map is in use.
			GC.KeepAlive (eventAttributes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec']/class[@name='Solretec']/method[@name='trackDeepLink' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='android.content.Intent']]"
		[Register ("trackDeepLink", "(Landroid/app/Activity;Landroid/content/Intent;)V", "")]
		public static unsafe void TrackDeepLink (global::Android.App.Activity? activity, global::Android.Content.Intent? intent)
		{
			const string __id = "trackDeepLink.(Landroid/app/Activity;Landroid/content/Intent;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null activity or intent becomes a zero handle; both objects are kept alive in
				// finally until Java returns.
				__args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue (intent == null ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (activity);
				GC.KeepAlive (intent);
			}
		}

	}
}
