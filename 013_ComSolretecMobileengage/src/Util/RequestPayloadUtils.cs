/*
 * Gives managed callers the static Java helpers that build request payloads as maps from events,
 * in-app message records, button clicks, push tokens and request contexts. Each method follows one
 * pattern. It converts managed arguments into JNI local references and fills a stack array of
 * JniArgumentValue in the exact order of the Java signature. It then calls the static Java method
 * by its "name.signature" id and wraps the returned java.util.Map in a JavaDictionary. A finally
 * block deletes the local references it created and calls GC.KeepAlive on the managed objects
 * whose handles were passed, so they are not collected while Java still uses them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Solretec.Mobileengage.Util {

	/// <summary>
	/// Sealed and registered to an existing Java class, so no Java-side wrapper is produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/mobileengage/util/RequestPayloadUtils", DoNotGenerateAcw=true)]
	public sealed class RequestPayloadUtils : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/util/RequestPayloadUtils", typeof (RequestPayloadUtils));

		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Solretec.Mobileengage.Util.RequestPayloadUtils Instance {
			get {
				return global::Java.Lang.Object.GetObject<Com.Solretec.Mobileengage.Util.RequestPayloadUtils> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/solretec/mobileengage/util/RequestPayloadUtils;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, used to wrap a Java reference already in hand.
		/// </summary>
		internal RequestPayloadUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		[global::Android.Runtime.Register ("createCompositeRequestModelPayload", "(Ljava/util/List;Ljava/util/List;Ljava/util/List;Z)Ljava/util/Map;", "")]
		public static unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> CreateCompositeRequestModelPayload (global::System.Collections.Generic.IList<global::Java.Lang.Object>? events, global::System.Collections.Generic.IList<global::Com.Solretec.Mobileengage.Iam.Model.Displayediam.DisplayedIam>? displayedIams, global::System.Collections.Generic.IList<global::Com.Solretec.Mobileengage.Iam.Model.Buttonclicked.ButtonClicked>? buttonClicks, bool doNotDisturb)
		{
			// Each managed list is turned into a Java list local reference that this method owns
			// and must delete.
			IntPtr native_events = JavaList<global::Java.Lang.Object>.ToLocalJniHandle (events);
			IntPtr native_displayedIams = JavaList<global::Com.Solretec.Mobileengage.Iam.Model.Displayediam.DisplayedIam>.ToLocalJniHandle (displayedIams);
			IntPtr native_buttonClicks = JavaList<global::Com.Solretec.Mobileengage.Iam.Model.Buttonclicked.ButtonClicked>.ToLocalJniHandle (buttonClicks);
			try {
				// Four slots for the signature (List, List, List, boolean): events, displayedIams,
				// buttonClicks, then doNotDisturb as a JNI boolean. Swapping any two breaks the
				// match with the Java method.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_events);
				__args [1] = new JniArgumentValue (native_displayedIams);
				__args [2] = new JniArgumentValue (native_buttonClicks);
				__args [3] = new JniArgumentValue (doNotDisturb);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createCompositeRequestModelPayload.(Ljava/util/List;Ljava/util/List;Ljava/util/List;Z)Ljava/util/Map;", __args);
				// The returned map's local reference is handed to the JavaDictionary, so it is not
				// deleted here.
				return JavaDictionary<string, Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// These are deleted only after the call returns, since Java reads the lists during
				// it; a throwing call still reaches these lines.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_events);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_displayedIams);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_buttonClicks);
				// Keeps the managed lists reachable up to this point, so the Java objects behind
				// them survive the whole call.
				global::System.GC.KeepAlive (events);
				global::System.GC.KeepAlive (displayedIams);
				global::System.GC.KeepAlive (buttonClicks);
			}
		}

		[global::Android.Runtime.Register ("createCustomEventPayload", "(Ljava/lang/String;Ljava/util/Map;Lcom/solretec/mobileengage/MobileEngageRequestContext;)Ljava/util/Map;", "")]
		public static unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> CreateCustomEventPayload (string? eventName, global::System.Collections.Generic.IDictionary<string, string>? eventAttributes, global::Com.Solretec.Mobileengage.MobileEngageRequestContext? requestContext)
		{
			// eventName becomes a local Java string and eventAttributes a Java map, both owned by
			// this method.
			IntPtr native_eventName = JNIEnv.NewString (eventName);
			IntPtr native_eventAttributes = JavaDictionary<string, string>.ToLocalJniHandle (eventAttributes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_eventName);
				__args [1] = new JniArgumentValue (native_eventAttributes);
				// A null requestContext is sent as a zero handle, which Java sees as null.
				// Otherwise its own Handle is passed and stays owned by requestContext, so finally
				// only keeps it alive.
				__args [2] = new JniArgumentValue ((object) requestContext == null ? IntPtr.Zero : ((global::Java.Lang.Object) requestContext).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createCustomEventPayload.(Ljava/lang/String;Ljava/util/Map;Lcom/solretec/mobileengage/MobileEngageRequestContext;)Ljava/util/Map;", __args);
				return JavaDictionary<string, Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_eventName);
				JNIEnv.DeleteLocalRef (native_eventAttributes);
				// KeepAlive covers the managed objects whose handles went to Java; the name string
				// was converted and its reference is freed above.
				global::System.GC.KeepAlive (eventAttributes);
				global::System.GC.KeepAlive (requestContext);
			}
		}

		[global::Android.Runtime.Register ("createInlineInAppPayload", "(Ljava/lang/String;Ljava/util/List;)Ljava/util/Map;", "")]
		public static unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> CreateInlineInAppPayload (string? viewId, global::System.Collections.Generic.IList<global::Com.Solretec.Mobileengage.Iam.Model.Buttonclicked.ButtonClicked>? clicks)
		{
			IntPtr native_viewId = JNIEnv.NewString (viewId);
			IntPtr native_clicks = JavaList<global::Com.Solretec.Mobileengage.Iam.Model.Buttonclicked.ButtonClicked>.ToLocalJniHandle (clicks);
			try {
				// viewId, then clicks, in the order given by
				// "(Ljava/lang/String;Ljava/util/List;)".
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_viewId);
				__args [1] = new JniArgumentValue (native_clicks);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createInlineInAppPayload.(Ljava/lang/String;Ljava/util/List;)Ljava/util/Map;", __args);
				return JavaDictionary<string, Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_viewId);
				JNIEnv.DeleteLocalRef (native_clicks);
				// clicks stays reachable until the Java call has finished with the list made from
				// it.
				global::System.GC.KeepAlive (clicks);
			}
		}

		/// <summary>
		/// Same marshalling as CreateCustomEventPayload with only the Java method id differing, so
		/// a change to argument handling applies to both.
		/// </summary>
		[global::Android.Runtime.Register ("createInternalCustomEventPayload", "(Ljava/lang/String;Ljava/util/Map;Lcom/solretec/mobileengage/MobileEngageRequestContext;)Ljava/util/Map;", "")]
		public static unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> CreateInternalCustomEventPayload (string? eventName, global::System.Collections.Generic.IDictionary<string, string>? eventAttributes, global::Com.Solretec.Mobileengage.MobileEngageRequestContext? requestContext)
		{
			IntPtr native_eventName = JNIEnv.NewString (eventName);
			IntPtr native_eventAttributes = JavaDictionary<string, string>.ToLocalJniHandle (eventAttributes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_eventName);
				__args [1] = new JniArgumentValue (native_eventAttributes);
				__args [2] = new JniArgumentValue ((object) requestContext == null ? IntPtr.Zero : ((global::Java.Lang.Object) requestContext).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createInternalCustomEventPayload.(Ljava/lang/String;Ljava/util/Map;Lcom/solretec/mobileengage/MobileEngageRequestContext;)Ljava/util/Map;", __args);
				return JavaDictionary<string, Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_eventName);
				JNIEnv.DeleteLocalRef (native_eventAttributes);
				global::System.GC.KeepAlive (eventAttributes);
				global::System.GC.KeepAlive (requestContext);
			}
		}

		[global::Android.Runtime.Register ("createRefreshContactTokenPayload", "(Lcom/solretec/mobileengage/MobileEngageRequestContext;)Ljava/util/Map;", "")]
		public static unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> CreateRefreshContactTokenPayload (global::Com.Solretec.Mobileengage.MobileEngageRequestContext? requestContext)
		{
			// No local references are created here, so finally only keeps requestContext alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((object) requestContext == null ? IntPtr.Zero : ((global::Java.Lang.Object) requestContext).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createRefreshContactTokenPayload.(Lcom/solretec/mobileengage/MobileEngageRequestContext;)Ljava/util/Map;", __args);
				return JavaDictionary<string, Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (requestContext);
			}
		}

		[global::Android.Runtime.Register ("createSetPushTokenPayload", "(Ljava/lang/String;)Ljava/util/Map;", "")]
		public static unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> CreateSetPushTokenPayload (string? pushToken)
		{
			// The token string is the only local reference; a failing call still frees it in
			// finally.
			IntPtr native_pushToken = JNIEnv.NewString (pushToken);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pushToken);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createSetPushTokenPayload.(Ljava/lang/String;)Ljava/util/Map;", __args);
				// Ownership of the returned map passes to the dictionary wrapper.
				return JavaDictionary<string, Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_pushToken);
			}
		}

		[global::Android.Runtime.Register ("createTrackDeviceInfoPayload", "(Lcom/solretec/mobileengage/MobileEngageRequestContext;)Ljava/util/Map;", "")]
		public static unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> CreateTrackDeviceInfoPayload (global::Com.Solretec.Mobileengage.MobileEngageRequestContext? requestContext)
		{
			// Same shape as CreateRefreshContactTokenPayload but a different Java method; the
			// context handle is borrowed, not created here.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((object) requestContext == null ? IntPtr.Zero : ((global::Java.Lang.Object) requestContext).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createTrackDeviceInfoPayload.(Lcom/solretec/mobileengage/MobileEngageRequestContext;)Ljava/util/Map;", __args);
				return JavaDictionary<string, Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (requestContext);
			}
		}

	}
}
