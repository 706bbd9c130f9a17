/*
 * Lets managed code read two values from a Java notification proxy: a boolean enabled flag and an
 * int importance. Each getter calls Java through the shared _members table, looking the method up
 * by name and JNI signature. In the other direction, each n_ callback lets Java reach the managed
 * property, and its Get...Handler builds that callback's delegate on first request and caches it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Notification {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.notification']/class[@name='NotificationManagerProxy']"
	[global::Android.Runtime.Register ("com/solretec/core/notification/NotificationManagerProxy", DoNotGenerateAcw=true)]
	public class NotificationManagerProxy : global::Java.Lang.Object {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Binds the JNI class name to this managed type; every lookup and invocation in this class
		/// goes through this one static instance.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solretec/core/notification/NotificationManagerProxy", typeof (NotificationManagerProxy));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType report this binding's own Java class and managed
			// type, both read from _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer tells the base whether this wrapper takes
		/// over the JNI reference.
		/// </summary>
		protected NotificationManagerProxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_getAreNotificationsEnabled;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on AreNotificationsEnabled names this method; it creates the
		/// delegate once and returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetAreNotificationsEnabledHandler ()
		{
			if (cb_getAreNotificationsEnabled is null)
				cb_getAreNotificationsEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetAreNotificationsEnabled);
			return cb_getAreNotificationsEnabled;
		}

		/// <summary>
		/// Java calls in here with the JNI environment and its this; DoNotTransfer leaves the
		/// incoming reference with the caller, and reading the virtual property lets a managed
		/// override supply the result.
		/// </summary>
		static bool n_GetAreNotificationsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Notification.NotificationManagerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AreNotificationsEnabled;
		}
#pragma warning restore 0169

		static Delegate? cb_getImportance;
#pragma warning disable 0169
		static Delegate GetGetImportanceHandler ()
		{
			if (cb_getImportance is null)
				cb_getImportance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImportance);
			return cb_getImportance;
		}

		static int n_GetImportance (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Notification.NotificationManagerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Importance;
		}
#pragma warning restore 0169

		public virtual unsafe bool AreNotificationsEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.notification']/class[@name='NotificationManagerProxy']/method[@name='getAreNotificationsEnabled' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAreNotificationsEnabled", "()Z", "GetGetAreNotificationsEnabledHandler")]
			get {
				// The id joins the Java method name with its JNI signature, here no arguments
				// returning Z (boolean), and is the lookup key in _members.
				const string __id = "getAreNotificationsEnabled.()Z";
				// The argument array is null because the Java method takes no parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		public virtual unsafe int Importance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.notification']/class[@name='NotificationManagerProxy']/method[@name='getImportance' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getImportance", "()I", "GetGetImportanceHandler")]
			get {
				// Same pattern with signature ()I; the int from Java is returned unchanged, with
				// no mapping here.
				const string __id = "getImportance.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

	}
}
