/*
 * Forwards calls from C# to a Java helper that inspects remote message data, passed as
 * string-to-string maps, and builds derived data or command lists from it. Every member resolves
 * its Java field or method through one shared JniPeerMembers table, keyed by name-plus-signature
 * strings. Maps and strings are converted into JNI local references before each call and deleted
 * in finally blocks, while GC.KeepAlive holds managed arguments until the call returns.
 * IsMobileEngageMessage is static, and the other three methods are instance methods that need the
 * object from Instance. Results come back as a wrapped map, a wrapped list of IRunnable, or a
 * plain bool, and the nested WhenMappings type exposes only peer plumbing.
 */
using System;
using System.Collections.Generic;
using Com.Solretec.Mobileengage.Notification;
using Java.Interop;

using Android.Runtime;

namespace Com.Solretec.Mobileengage.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.mobileengage.service']/class[@name='MessagingServiceUtils']"
	[global::Android.Runtime.Register ("com/solretec/mobileengage/service/MessagingServiceUtils", DoNotGenerateAcw=true)]
	public sealed class MessagingServiceUtils : global::Java.Lang.Object {

		/// <summary>
		/// Shared by every member of the outer type; the class path must match the Java class
		/// exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/service/MessagingServiceUtils", typeof (MessagingServiceUtils));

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

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only wraps an existing Java reference; being internal, it cannot be used by outside C#
		/// code to create instances.
		/// </summary>
		internal MessagingServiceUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.mobileengage.service']/class[@name='MessagingServiceUtils']/field[@name='MESSAGE_FILTER']"
		[Register ("MESSAGE_FILTER")]
		public const string MessageFilter = (string) "ems_msg";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.mobileengage.service']/class[@name='MessagingServiceUtils']/field[@name='INSTANCE']"
		[Register ("INSTANCE")]
		public static global::Com.Solretec.Mobileengage.Service.MessagingServiceUtils Instance {
			get {
				// The id is the field name, a dot, then the JNI type descriptor of the field.
				const string __id = "INSTANCE.Lcom/solretec/mobileengage/service/MessagingServiceUtils;";

		var __v = _members.StaticFields.GetObjectValue (__id);
				// The local reference from the field read is handed to the wrapper through
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.Service.MessagingServiceUtils> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.service']/class[@name='MessagingServiceUtils']/method[@name='createPreloadedRemoteMessageData' and count(parameter)=2 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
		[Register ("createPreloadedRemoteMessageData", "(Ljava/util/Map;Ljava/lang/String;)Ljava/util/Map;", "")]
		public unsafe global::System.Collections.Generic.IDictionary<string, string>? CreatePreloadedRemoteMessageData (global::System.Collections.Generic.IDictionary<string, string>? remoteMessageData, string? inAppDescriptor)
		{
			// Signature: a Map and a String in, a Map out.
			const string __id = "createPreloadedRemoteMessageData.(Ljava/util/Map;Ljava/lang/String;)Ljava/util/Map;";
			// The map and string become local references that the finally block deletes.
			IntPtr native_remoteMessageData = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (remoteMessageData);
			IntPtr native_inAppDescriptor = JNIEnv.NewString (inAppDescriptor);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_remoteMessageData);
				__args [1] = new JniArgumentValue (native_inAppDescriptor);
				// Dispatches virtually on this object's Java reference, so the Java runtime picks
				// the implementation to run.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// Wraps the returned Java map as an IDictionary and transfers ownership of its
				// local reference to that wrapper.
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_remoteMessageData);
				JNIEnv.DeleteLocalRef (native_inAppDescriptor);
				// inAppDescriptor is not kept alive because its text was already copied into a
				// Java string.
				GC.KeepAlive (remoteMessageData);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.service']/class[@name='MessagingServiceUtils']/method[@name='createSilentPushCommands' and count(parameter)=2 and parameter[1][@type='com.solretec.mobileengage.notification.ActionCommandFactory'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("createSilentPushCommands", "(Lcom/solretec/mobileengage/notification/ActionCommandFactory;Ljava/util/Map;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Java.Lang.IRunnable>? CreateSilentPushCommands (global::Com.Solretec.Mobileengage.Notification.ActionCommandFactory? actionCommandFactory, global::System.Collections.Generic.IDictionary<string, string>? remoteMessageData)
		{
			// Returns a java.util.List, surfaced as a list of IRunnable.
			const string __id = "createSilentPushCommands.(Lcom/solretec/mobileengage/notification/ActionCommandFactory;Ljava/util/Map;)Ljava/util/List;";
			IntPtr native_remoteMessageData = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (remoteMessageData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The factory is a Java object passed by its own handle, so only the map needs a
				// temporary reference.
				__args [0] = new JniArgumentValue (actionCommandFactory);
				__args [1] = new JniArgumentValue (native_remoteMessageData);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// Wraps the returned Java list so that each element is exposed as an IRunnable.
				return global::Android.Runtime.JavaList<global::Java.Lang.IRunnable>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_remoteMessageData);
				// Keeps the factory wrapper and its Java reference alive until the call has
				// returned.
				GC.KeepAlive (actionCommandFactory);
				GC.KeepAlive (remoteMessageData);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.service']/class[@name='MessagingServiceUtils']/method[@name='isMobileEngageMessage' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("isMobileEngageMessage", "(Ljava/util/Map;)Z", "")]
		public static unsafe bool IsMobileEngageMessage (global::System.Collections.Generic.IDictionary<string, string>? remoteMessageData)
		{
			// The trailing Z in the signature is a JNI boolean return.
			const string __id = "isMobileEngageMessage.(Ljava/util/Map;)Z";
			IntPtr native_remoteMessageData = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (remoteMessageData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_remoteMessageData);
				// A static call with no receiver; the boolean comes back by value, with no
				// reference to release.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				// Only the temporary map reference needs deleting.
				JNIEnv.DeleteLocalRef (native_remoteMessageData);
				GC.KeepAlive (remoteMessageData);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.service']/class[@name='MessagingServiceUtils']/method[@name='isSilent' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("isSilent", "(Ljava/util/Map;)Z", "")]
		public unsafe bool IsSilent (global::System.Collections.Generic.IDictionary<string, string>? remoteMessageData)
		{
			// An instance method, so it needs an object such as the one from Instance.
			const string __id = "isSilent.(Ljava/util/Map;)Z";
			IntPtr native_remoteMessageData = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (remoteMessageData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_remoteMessageData);
				// Virtual dispatch on this object's reference, the same as the other instance
				// methods in this class.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Frees the map reference even if the Java method throws.
				JNIEnv.DeleteLocalRef (native_remoteMessageData);
				GC.KeepAlive (remoteMessageData);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.mobileengage.service']/class[@name='MessagingServiceUtils']/class[@name='MessagingServiceUtils.WhenMappings']"
		[global::Android.Runtime.Register ("com/solretec/mobileengage/service/MessagingServiceUtils$WhenMappings", DoNotGenerateAcw=true)]
		public sealed class WhenMappings : global::Java.Lang.Object {

			/// <summary>
			/// A separate peer table for the nested Java class, whose name uses a dollar sign to
			/// join outer and inner class names.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/service/MessagingServiceUtils$WhenMappings", typeof (MessagingServiceUtils.WhenMappings));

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

			/// <summary>
			/// Only wraps an existing Java reference; this type exposes no callable methods or
			/// fields.
			/// </summary>
			internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

	}
}
