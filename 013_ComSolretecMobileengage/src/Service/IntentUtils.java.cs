/*
 * Exposes a Java intent-building helper to C# by forwarding each call through JNI and wrapping the
 * Java object it returns as a managed Intent or PendingIntent. One JniPeerMembers table, built
 * once for the type, resolves the Java class and looks up fields and methods by
 * name-plus-signature strings, so every member depends on it. Arguments that are not Java objects
 * (dictionaries, strings) are first turned into JNI local references, placed in a stack-allocated
 * argument array, and released in finally blocks. GC.KeepAlive keeps managed arguments reachable
 * until the Java call returns. Instances come from the Java INSTANCE field, not from a public
 * constructor.
 */
using System;
using System.Collections.Generic;
using Java.Interop;

using Android.Runtime;

namespace Com.Solretec.Mobileengage.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.mobileengage.service']/class[@name='IntentUtils']"
	[global::Android.Runtime.Register ("com/solretec/mobileengage/service/IntentUtils", DoNotGenerateAcw=true)]
	public sealed class IntentUtils : global::Java.Lang.Object {

		/// <summary>
		/// Shared by every member of this type; the class path string must match the Java class
		/// exactly, or every field and method lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/service/IntentUtils", typeof (IntentUtils));

		/// <summary>
		/// Returns the JNI class handle resolved by _members, hiding the inherited member of the
		/// same name.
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
		/// Reports this type's Java class handle to the base Java.Lang.Object machinery, paired
		/// with ThresholdType below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only wraps an existing Java reference; transfer tells the wrapper whether it takes
		/// ownership of that handle. Being internal, C# callers cannot create instances this way.
		/// </summary>
		internal IntentUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.mobileengage.service']/class[@name='IntentUtils']/field[@name='INSTANCE']"
		[Register ("INSTANCE")]
		public static global::Com.Solretec.Mobileengage.Service.IntentUtils Instance {
			get {
				// The id is the field name, a dot, then the JNI type descriptor; changing either
				// part breaks the lookup.
				const string __id = "INSTANCE.Lcom/solretec/mobileengage/service/IntentUtils;";

		var __v = _members.StaticFields.GetObjectValue (__id);
				// Reading the static field yields a local reference, and TransferLocalRef hands
				// its ownership to the wrapper, so it is not released here.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.Service.IntentUtils> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.service']/class[@name='IntentUtils']/method[@name='createLaunchIntent' and count(parameter)=2 and parameter[1][@type='android.content.Intent'] and parameter[2][@type='android.content.Context']]"
		[Register ("createLaunchIntent", "(Landroid/content/Intent;Landroid/content/Context;)Landroid/content/Intent;", "")]
		public static unsafe global::Android.Content.Intent? CreateLaunchIntent (global::Android.Content.Intent? remoteIntent, global::Android.Content.Context? context)
		{
			// Signature: an Intent and a Context in, an Intent out; it must match the Java method
			// exactly.
			const string __id = "createLaunchIntent.(Landroid/content/Intent;Landroid/content/Context;)Landroid/content/Intent;";
			try {
				// The argument array lives on the stack for this call only, and its size must
				// equal the parameter count in the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Java.Lang.Object arguments are passed by their existing handles, so no local
				// reference is created or freed for them.
				__args [0] = new JniArgumentValue (remoteIntent);
				__args [1] = new JniArgumentValue (context);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Ownership of the returned local reference passes to the wrapper; a null Java
				// result gives a null Intent.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the wrappers, and so their Java references, alive until the Java call has
				// finished with them.
				GC.KeepAlive (remoteIntent);
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.service']/class[@name='IntentUtils']/method[@name='createNotificationHandlerServiceIntent' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String']]"
		[Register ("createNotificationHandlerServiceIntent", "(Landroid/content/Context;Ljava/util/Map;ILjava/lang/String;)Landroid/content/Intent;", "")]
		public static unsafe global::Android.Content.Intent? CreateNotificationHandlerServiceIntent (global::Android.Content.Context? context, global::System.Collections.Generic.IDictionary<string, string>? remoteMessageData, int notificationId, string? action)
		{
			const string __id = "createNotificationHandlerServiceIntent.(Landroid/content/Context;Ljava/util/Map;ILjava/lang/String;)Landroid/content/Intent;";
			// Turns the managed dictionary into a Java Map local reference that must be deleted
			// after the call.
			IntPtr native_remoteMessageData = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (remoteMessageData);
			// Copies the managed string into a new java.lang.String local reference.
			IntPtr native_action = JNIEnv.NewString (action);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (context);
				__args [1] = new JniArgumentValue (native_remoteMessageData);
				// The int goes by value and needs no cleanup.
				__args [2] = new JniArgumentValue (notificationId);
				__args [3] = new JniArgumentValue (native_action);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting in finally frees both temporary references even when the Java method
				// throws.
				JNIEnv.DeleteLocalRef (native_remoteMessageData);
				JNIEnv.DeleteLocalRef (native_action);
				GC.KeepAlive (context);
				// action needs no KeepAlive because its text was already copied into
				// native_action.
				GC.KeepAlive (remoteMessageData);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.service']/class[@name='IntentUtils']/method[@name='createNotificationHandlerServicePendingIntent' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[3][@type='int']]"
		[Register ("createNotificationHandlerServicePendingIntent", "(Landroid/content/Context;Ljava/util/Map;I)Landroid/app/PendingIntent;", "")]
		public unsafe global::Android.App.PendingIntent? CreateNotificationHandlerServicePendingIntent (global::Android.Content.Context? context, global::System.Collections.Generic.IDictionary<string, string>? remoteMessageData, int notificationId)
		{
			// This overload is an instance method, so it needs an object, such as the one from
			// Instance.
			const string __id = "createNotificationHandlerServicePendingIntent.(Landroid/content/Context;Ljava/util/Map;I)Landroid/app/PendingIntent;";
			IntPtr native_remoteMessageData = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (remoteMessageData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context);
				__args [1] = new JniArgumentValue (native_remoteMessageData);
				__args [2] = new JniArgumentValue (notificationId);
				// Calls the method declared on this Java class directly, without virtual dispatch,
				// using this object's reference as the receiver.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_remoteMessageData);
				GC.KeepAlive (context);
				GC.KeepAlive (remoteMessageData);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.service']/class[@name='IntentUtils']/method[@name='createNotificationHandlerServicePendingIntent' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String']]"
		[Register ("createNotificationHandlerServicePendingIntent", "(Landroid/content/Context;Ljava/util/Map;ILjava/lang/String;)Landroid/app/PendingIntent;", "")]
		public static unsafe global::Android.App.PendingIntent? CreateNotificationHandlerServicePendingIntent (global::Android.Content.Context? context, global::System.Collections.Generic.IDictionary<string, string>? remoteMessageData, int notificationId, string? action)
		{
			// Differs from the three-argument overload by the trailing action string and by being
			// static.
			const string __id = "createNotificationHandlerServicePendingIntent.(Landroid/content/Context;Ljava/util/Map;ILjava/lang/String;)Landroid/app/PendingIntent;";
			IntPtr native_remoteMessageData = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (remoteMessageData);
			IntPtr native_action = JNIEnv.NewString (action);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (context);
				__args [1] = new JniArgumentValue (native_remoteMessageData);
				__args [2] = new JniArgumentValue (notificationId);
				__args [3] = new JniArgumentValue (native_action);
				// A static call, so no receiver is passed.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the map and string references created before the try.
				JNIEnv.DeleteLocalRef (native_remoteMessageData);
				JNIEnv.DeleteLocalRef (native_action);
				GC.KeepAlive (context);
				GC.KeepAlive (remoteMessageData);
			}
		}

	}
}
