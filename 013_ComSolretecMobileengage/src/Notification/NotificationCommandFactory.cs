/*
 * Wraps the Java class com/solretec/mobileengage/notification/NotificationCommandFactory, which is
 * built from an Android Context and turns an Intent into a Runnable through
 * CreateNotificationCommand. The constructor creates the Java object with the given context. Each
 * later call goes to the Java method through _members. Java reaches a managed subclass override
 * through the cached delegate and the n_ method. SdkActivityName mirrors a constant of the Java
 * class.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Mobileengage.Notification {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.mobileengage.notification']/class[@name='NotificationCommandFactory']"
	[global::Android.Runtime.Register ("com/solretec/mobileengage/notification/NotificationCommandFactory", DoNotGenerateAcw=true)]
	public partial class NotificationCommandFactory : global::Java.Lang.Object {

		/// <summary>
		/// Maps to the Java field SDK_ACTIVITY_NAME; as a C# const its value is copied into callers
		/// at build time, so a change here reaches other assemblies only when they are rebuilt.
		/// </summary>
		[global::Android.Runtime.Register ("SDK_ACTIVITY_NAME")]
		[System.Obsolete ("deprecated")]
		public const string SdkActivityName = (string) "com.solretec.NotificationOpenedActivity";


		/// <summary>
		/// Delegate for Java's createNotificationCommand entry into managed code; null until first
		/// requested.
		/// </summary>
		static Delegate cb_createNotificationCommand_Landroid_content_Intent_;

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/notification/NotificationCommandFactory", typeof (NotificationCommandFactory));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java factory; used when the runtime surfaces a Java-created instance
		/// to managed code.
		/// </summary>
		protected NotificationCommandFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.mobileengage.notification']/class[@name='NotificationCommandFactory']/constructor[@name='NotificationCommandFactory' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe NotificationCommandFactory (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the runtime is activating this wrapper for an existing Java
			// object, so the constructor must not create another.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null context is passed to the Java constructor as null; how the Java side
				// handles it is up to that side.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Chooses the Java constructor taking a Context; SetHandle binds the result before
				// FinishCreateInstance completes construction.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the context wrapper reachable until construction has finished with its
				// handle.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Supplies the delegate named in the Register attribute on CreateNotificationCommand,
		/// creating it on first use.
		/// </summary>
		static Delegate GetCreateNotificationCommand_Landroid_content_Intent_Handler ()
		{
			if (cb_createNotificationCommand_Landroid_content_Intent_ == null)
				cb_createNotificationCommand_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateNotificationCommand_Landroid_content_Intent_);
			return cb_createNotificationCommand_Landroid_content_Intent_;
		}

		static IntPtr n_CreateNotificationCommand_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intent)
		{
			// Both wrappers are looked up without taking ownership, because Java keeps the
			// original references.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.Notification.NotificationCommandFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer)!;
			// The Runnable from the managed method goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.CreateNotificationCommand (intent));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.notification']/class[@name='NotificationCommandFactory']/method[@name='createNotificationCommand' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[global::Android.Runtime.Register ("createNotificationCommand", "(Landroid/content/Intent;)Ljava/lang/Runnable;", "GetCreateNotificationCommand_Landroid_content_Intent_Handler")]
		public virtual unsafe global::Java.Lang.IRunnable CreateNotificationCommand (global::Android.Content.Intent? intent)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null intent is sent as a Java null reference.
				__args [0] = new JniArgumentValue (intent == null ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				// Calls the Java method nonvirtually when this is a managed subclass, so a base
				// call from an override does not loop back into it.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createNotificationCommand.(Landroid/content/Intent;)Ljava/lang/Runnable;", this, __args);
				// The result is wrapped as IRunnable, and the wrapper owns the returned local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps intent alive until Java has finished with its handle.
				GC.KeepAlive (intent);
			}
		}

	}
}
