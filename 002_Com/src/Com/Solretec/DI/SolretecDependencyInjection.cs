/*
 * Hands C# callers the Java-side service objects: a singleton read from a static field, plus one
 * static no-argument method per service, each returning its result as a C# interface. Every
 * accessor takes the same path: call the Java static method by name and JNI signature through
 * _members, then wrap the returned local reference with GetObject so the wrapper owns it. Nothing
 * is cached on the C# side, so each call crosses into Java again, and whether the same object
 * comes back is decided by the Java code.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.DI {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.di']/class[@name='SolretecDependencyInjection']"
	[global::Android.Runtime.Register ("com/solretec/di/SolretecDependencyInjection", DoNotGenerateAcw=true)]
	public sealed partial class SolretecDependencyInjection : global::Java.Lang.Object {
		/// <summary>
		/// Shared lookup table for this Java class; the static field read and all service methods
		/// below resolve their IDs through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/di/SolretecDependencyInjection", typeof (SolretecDependencyInjection));
		/// <summary>
		/// Binds this property to the Java static field INSTANCE, whose JNI type is this same
		/// class.
		/// </summary>
		[Register ("INSTANCE")]
		public static global::Com.Solretec.DI.SolretecDependencyInjection Instance {
			get {
				// Reads the field again on every access instead of caching it; TransferLocalRef
				// lets the wrapper take over the local reference that the field read produced, so
				// the caller doesn't delete it.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.DI.SolretecDependencyInjection> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/solretec/di/SolretecDependencyInjection;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI class handle, from the same peer type that _members holds.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this table lets the base class's inherited calls resolve against this Java
			// class.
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
		/// Used when a Java reference of this class, such as the INSTANCE value, is turned into a
		/// managed wrapper.
		/// </summary>
		internal SolretecDependencyInjection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.di']/class[@name='SolretecDependencyInjection']/method[@name='clientServiceApi' and count(parameter)=0]"
		[Register ("clientServiceApi", "()Lcom/solretec/clientservice/ClientServiceApi;", "")]
		public static unsafe global::Com.Solretec.Clientservice.IClientServiceApi ClientServiceApi ()
		{
			// The signature names the Java return type exactly; if it does not match the Java
			// method, the lookup fails when the method is first called, not at build time.
			const string __id = "clientServiceApi.()Lcom/solretec/clientservice/ClientServiceApi;";
			// InvokeObjectMethod returns a local reference; passing it with TransferLocalRef lets
			// GetObject take ownership and expose it as IClientServiceApi.
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Clientservice.IClientServiceApi> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.di']/class[@name='SolretecDependencyInjection']/method[@name='deepLinkApi' and count(parameter)=0]"
		[Register ("deepLinkApi", "()Lcom/solretec/deeplink/DeepLinkApi;", "")]
		public static unsafe global::Com.Solretec.Deeplink.IDeepLinkApi DeepLinkApi ()
		{
			// The Java return type is the class DeepLinkApi; the C# side sees it through the
			// IDeepLinkApi interface, which the DeepLink wrapper also implements.
			const string __id = "deepLinkApi.()Lcom/solretec/deeplink/DeepLinkApi;";
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Deeplink.IDeepLinkApi> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.di']/class[@name='SolretecDependencyInjection']/method[@name='eventServiceApi' and count(parameter)=0]"
		[Register ("eventServiceApi", "()Lcom/solretec/eventservice/EventServiceApi;", "")]
		public static unsafe global::Com.Solretec.Eventservice.IEventServiceApi EventServiceApi ()
		{
			// Same call pattern as ClientServiceApi: static, no arguments, object result.
			const string __id = "eventServiceApi.()Lcom/solretec/eventservice/EventServiceApi;";
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Eventservice.IEventServiceApi> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.di']/class[@name='SolretecDependencyInjection']/method[@name='geofence' and count(parameter)=0]"
		[Register ("geofence", "()Lcom/solretec/geofence/GeofenceApi;", "")]
		public static unsafe global::Com.Solretec.Geofence.IGeofenceApi Geofence ()
		{
			// The Java method is named geofence, without an Api suffix, and the id must keep that
			// exact name even though the return type is GeofenceApi.
			const string __id = "geofence.()Lcom/solretec/geofence/GeofenceApi;";
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Geofence.IGeofenceApi> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.di']/class[@name='SolretecDependencyInjection']/method[@name='inApp' and count(parameter)=0]"
		[Register ("inApp", "()Lcom/solretec/inapp/InAppApi;", "")]
		public static unsafe global::Com.Solretec.Inapp.IInAppApi InApp ()
		{
			// Java name inApp and return type InAppApi; both parts of the id must match the Java
			// declaration character for character.
			const string __id = "inApp.()Lcom/solretec/inapp/InAppApi;";
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Inapp.IInAppApi> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.di']/class[@name='SolretecDependencyInjection']/method[@name='messageInbox' and count(parameter)=0]"
		[Register ("messageInbox", "()Lcom/solretec/inbox/MessageInboxApi;", "")]
		public static unsafe global::Com.Solretec.Inbox.IMessageInboxApi MessageInbox ()
		{
			// The return type sits in the Java package inbox, while the method is named
			// messageInbox; the id follows the Java names, not the C# ones.
			const string __id = "messageInbox.()Lcom/solretec/inbox/MessageInboxApi;";
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Inbox.IMessageInboxApi> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.di']/class[@name='SolretecDependencyInjection']/method[@name='mobileEngageApi' and count(parameter)=0]"
		[Register ("mobileEngageApi", "()Lcom/solretec/mobileengage/MobileEngageApi;", "")]
		public static unsafe global::Com.Solretec.Mobileengage.IMobileEngageApi MobileEngageApi ()
		{
			// Each call reaches into Java for a fresh lookup of the returned object; a caller that
			// needs the same object repeatedly can keep the returned interface.
			const string __id = "mobileEngageApi.()Lcom/solretec/mobileengage/MobileEngageApi;";
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.IMobileEngageApi> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.di']/class[@name='SolretecDependencyInjection']/method[@name='onEventAction' and count(parameter)=0]"
		[Register ("onEventAction", "()Lcom/solretec/oneventaction/OnEventActionApi;", "")]
		public static unsafe global::Com.Solretec.Oneventaction.IOnEventActionApi OnEventAction ()
		{
			// Return type comes from the Java package oneventaction; the wrapper is exposed as
			// IOnEventActionApi.
			const string __id = "onEventAction.()Lcom/solretec/oneventaction/OnEventActionApi;";
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Oneventaction.IOnEventActionApi> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.di']/class[@name='SolretecDependencyInjection']/method[@name='predict' and count(parameter)=0]"
		[Register ("predict", "()Lcom/solretec/predict/PredictApi;", "")]
		public static unsafe global::Com.Solretec.Predict.IPredictApi Predict ()
		{
			// Returns PredictApi; the next accessor returns a separate interface,
			// PredictRestrictedApi, from the same Java package.
			const string __id = "predict.()Lcom/solretec/predict/PredictApi;";
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.IPredictApi> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.di']/class[@name='SolretecDependencyInjection']/method[@name='predictRestrictedApi' and count(parameter)=0]"
		[Register ("predictRestrictedApi", "()Lcom/solretec/predict/PredictRestrictedApi;", "")]
		public static unsafe global::Com.Solretec.Predict.IPredictRestrictedApi PredictRestrictedApi ()
		{
			// Distinct from Predict: different method name and different return type, so the two
			// ids cannot be swapped.
			const string __id = "predictRestrictedApi.()Lcom/solretec/predict/PredictRestrictedApi;";
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.IPredictRestrictedApi> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.di']/class[@name='SolretecDependencyInjection']/method[@name='push' and count(parameter)=0]"
		[Register ("push", "()Lcom/solretec/push/PushApi;", "")]
		public static unsafe global::Com.Solretec.Push.IPushApi Push ()
		{
			// Last service accessor; like the others it passes no arguments, shown by the empty
			// parentheses in the signature.
			const string __id = "push.()Lcom/solretec/push/PushApi;";
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Push.IPushApi> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
