/*
 * Wraps the Java class com/solretec/mobileengage/notification/command/AppEventCommand, a Runnable.
 * Managed code can read its Name and Payload and call Run, and each of these calls the matching
 * Java getter or run method through _members. Each of the three members has a cached cb_ delegate
 * and a Get...Handler that builds it on first use. Each also has an n_ method, which Java enters
 * when a managed subclass overrides the member; it looks up the managed peer and forwards to the
 * virtual property or method. The one constructor takes a JNI reference, so instances only wrap
 * Java objects that already exist.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Mobileengage.Notification.Command {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.mobileengage.notification.command']/class[@name='AppEventCommand']"
	[global::Android.Runtime.Register ("com/solretec/mobileengage/notification/command/AppEventCommand", DoNotGenerateAcw=true)]
	public partial class AppEventCommand : global::Java.Lang.Object, global::Java.Lang.IRunnable {

		/// <summary>
		/// Delegate for Java's getName entry into managed code; null until GetGetNameHandler runs.
		/// </summary>
		static Delegate cb_getName;
#pragma warning disable 0169
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		/// <summary>
		/// Reached from Java only for a managed subclass that overrides Name; it finds the managed
		/// peer for native__this.
		/// </summary>
		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.Notification.Command.AppEventCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString hands Java a new local string reference holding the managed Name.
			return JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.notification.command']/class[@name='AppEventCommand']/method[@name='getName' and count(parameter)=0]"
		public virtual unsafe string? Name {
			[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
			
				// getName takes no arguments, so null is passed in place of an argument array.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a managed string, and TransferLocalRef
				// releases the local reference afterwards.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPayload;
#pragma warning disable 0169
		static Delegate GetGetPayloadHandler ()
		{
			if (cb_getPayload == null)
				cb_getPayload = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPayload);
			return cb_getPayload;
		}

		static IntPtr n_GetPayload (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.Notification.Command.AppEventCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java its own local reference to the payload object returned
			// by the managed getter.
			return JNIEnv.ToLocalJniHandle (__this.Payload);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.notification.command']/class[@name='AppEventCommand']/method[@name='getPayload' and count(parameter)=0]"
		public virtual unsafe global::Org.Json.JSONObject? Payload {
			[global::Android.Runtime.Register ("getPayload", "()Lorg/json/JSONObject;", "GetGetPayloadHandler")]
			get {
				const string __id = "getPayload.()Lorg/json/JSONObject;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Unlike the factory methods, this has no null-forgiving operator, so a Java null
				// payload comes back as null.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_run;
#pragma warning disable 0169
		static Delegate GetRunHandler ()
		{
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Run);
			return cb_run;
		}

		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.Notification.Command.AppEventCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual Run, so a managed override runs when Java invokes run on a managed
			// subclass instance.
			__this.Run ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.notification.command']/class[@name='AppEventCommand']/method[@name='run' and count(parameter)=0]"
		[global::Android.Runtime.Register ("run", "()V", "GetRunHandler")]
		public virtual unsafe void Run ()
		{
			const string __id = "run.()V";
		
			// Runs the Java run method synchronously on the calling thread; nothing is passed and
			// nothing is returned.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Shared lookup for this Java class and its method IDs, used by all three members and the
		/// properties below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/notification/command/AppEventCommand", typeof (AppEventCommand));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java AppEventCommand; transfer decides who owns the given reference.
		/// </summary>
		protected AppEventCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
