/*
 * Exposes the Java class com/solretec/mobileengage/notification/ActionCommandFactory to managed
 * code and lets a managed subclass override its two methods. A managed call to CreateActionCommand
 * or FindActionWithId packs its arguments into JNI values, invokes the Java method through the
 * shared _members lookup, and wraps the returned reference. When Java calls a method that a
 * managed subclass overrides, it enters through the matching n_ method. The runtime finds that
 * method through the handler named in the Register attribute, and the delegate is cached in a cb_
 * field. The only constructor takes an existing JNI reference, so each instance wraps a Java
 * object made elsewhere.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Mobileengage.Notification {
	[Register ("com/solretec/mobileengage/notification/ActionCommandFactory", DoNotGenerateAcw=true)]
	public partial class ActionCommandFactory : global::Java.Lang.Object {


		/// <summary>
		/// Cached delegate for the Java-to-managed entry of createActionCommand; stays null until
		/// GetCreateActionCommand_Lorg_json_JSONObject_Handler first builds it.
		/// </summary>
		static Delegate cb_createActionCommand_Lorg_json_JSONObject_;

		/// <summary>
		/// Holds the JNI class reference and caches the method IDs found from the "name.signature"
		/// strings passed to InstanceMethods; one instance is shared by every wrapper of this
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/notification/ActionCommandFactory", typeof (ActionCommandFactory));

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

		/// <summary>
		/// With ThresholdType, names the Java class and managed type this wrapper binds, which the
		/// runtime uses when checking whether a call comes from a managed subclass.
		/// </summary>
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
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected ActionCommandFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Returns the delegate the runtime registers as the native side of createActionCommand,
		/// creating it on first use; it is found by the name given as the third Register argument
		/// below.
		/// </summary>
		static Delegate GetCreateActionCommand_Lorg_json_JSONObject_Handler ()
		{
			if (cb_createActionCommand_Lorg_json_JSONObject_ == null)
				cb_createActionCommand_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateActionCommand_Lorg_json_JSONObject_);
			return cb_createActionCommand_Lorg_json_JSONObject_;
		}

		static IntPtr n_CreateActionCommand_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_action)
		{
			// DoNotTransfer because Java still owns these argument references, so the wrappers
			// must not release them.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.Notification.ActionCommandFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var action = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_action, JniHandleOwnership.DoNotTransfer)!;
			// The managed result becomes a new local reference, which Java receives as the return
			// value.
			return JNIEnv.ToLocalJniHandle (__this.CreateActionCommand (action));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.notification']/class[@name='ActionCommandFactory']/method[@name='createActionCommand' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("createActionCommand", "(Lorg/json/JSONObject;)Ljava/lang/Runnable;", "GetCreateActionCommand_Lorg_json_JSONObject_Handler")]
		public virtual unsafe global::Java.Lang.IRunnable CreateActionCommand (global::Org.Json.JSONObject? action)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null action is sent to Java as a null reference, IntPtr.Zero.
				__args [0] = new JniArgumentValue (action == null ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
				// If this object's runtime type is a managed subclass, Java.Interop calls the Java
				// method nonvirtually, so an override that calls base does not loop back into
				// itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createActionCommand.(Lorg/json/JSONObject;)Ljava/lang/Runnable;", this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// owns and releases it.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps action reachable until the Java call returns, so collection cannot release
				// its handle while Java is still reading it.
				GC.KeepAlive (action);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed entry of findActionWithId, built lazily like the
		/// one above.
		/// </summary>
		static Delegate cb_findActionWithId_Lorg_json_JSONArray_Ljava_lang_String_;

		static Delegate GetFindActionWithId_Lorg_json_JSONArray_Ljava_lang_String_Handler ()
		{
			if (cb_findActionWithId_Lorg_json_JSONArray_Ljava_lang_String_ == null)
				cb_findActionWithId_Lorg_json_JSONArray_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_FindActionWithId_Lorg_json_JSONArray_Ljava_lang_String_);
			return cb_findActionWithId_Lorg_json_JSONArray_Ljava_lang_String_;
		}

		/// <summary>
		/// Takes two argument references from Java, the array and the string, and forwards them to
		/// the virtual FindActionWithId.
		/// </summary>
		static IntPtr n_FindActionWithId_Lorg_json_JSONArray_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_actions, IntPtr native_actionId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.Notification.ActionCommandFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var actions = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (native_actions, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string without taking ownership of Java's
			// reference.
			string? actionId = JNIEnv.GetString (native_actionId, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FindActionWithId (actions, actionId));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.notification']/class[@name='ActionCommandFactory']/method[@name='findActionWithId' and count(parameter)=2 and parameter[1][@type='org.json.JSONArray'] and parameter[2][@type='java.lang.String']]"
		[Register ("findActionWithId", "(Lorg/json/JSONArray;Ljava/lang/String;)Lorg/json/JSONObject;", "GetFindActionWithId_Lorg_json_JSONArray_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Json.JSONObject? FindActionWithId (global::Org.Json.JSONArray? actions, string? actionId)
		{
			// Creates a Java string local reference for the call; the finally block deletes it
			// whether or not the call throws.
			IntPtr native_actionId = JNIEnv.NewString (actionId);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (actions == null ? IntPtr.Zero : ((global::Java.Lang.Object) actions).Handle);
				__args [1] = new JniArgumentValue (native_actionId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("findActionWithId.(Lorg/json/JSONArray;Ljava/lang/String;)Lorg/json/JSONObject;", this, __args);
				// The result is wrapped with TransferLocalRef, so the returned JSONObject wrapper
				// owns the local reference Java produced.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Frees the string made above; actions needs only KeepAlive, because its reference
				// belongs to its own wrapper.
				JNIEnv.DeleteLocalRef (native_actionId);
				GC.KeepAlive (actions);
			}
		}

	}
}
