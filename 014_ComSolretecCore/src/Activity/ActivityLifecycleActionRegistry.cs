/*
 * Lets managed code build and drive a Java registry of activity lifecycle actions: construct it,
 * read its collaborators and action lists, add trigger actions, and run actions against an
 * activity. Each member forwards through JNI to the Java class named in the Register attribute,
 * looking up its target in the shared _members table by name plus JNI signature. Calls go both
 * ways. The managed properties and methods invoke the Java virtual methods, while the static n_
 * callbacks, handed to the runtime by the Get...Handler methods, let Java calls reach managed
 * overrides. Lists cross the boundary as JavaList local references, which are released once each
 * call ends.
 */
using Android.Runtime;
using Com.Solretec.Core.Handler;
using Com.Solretec.Core.Provider;
using Java.Interop;
using System;
using System.Collections.Generic;
using Com.Solretec.Core.Provider.Activity;

namespace Com.Solretec.Core.Activity {

	/// <summary>
	/// DoNotGenerateAcw=true tells the build to emit no Java callable wrapper, because the Java
	/// class already exists. The class is not sealed, so its virtual members can be overridden, and
	/// the n_ callbacks route Java calls into those overrides.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/core/activity/ActivityLifecycleActionRegistry", DoNotGenerateAcw=true)]
	public class ActivityLifecycleActionRegistry : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java class and its method IDs. The signature strings used below must match
		/// the Java class exactly, or the lookup fails at runtime.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/activity/ActivityLifecycleActionRegistry", typeof (ActivityLifecycleActionRegistry));

		/// <summary>
		/// Raw JNI handle of the Java class, shared by every instance; it hides the base member of
		/// the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands this type's member table to the base class machinery, in place of the one for
			// Java.Lang.Object.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports this wrapper's Java class handle to the base class, which uses it in its
			// peer bookkeeping.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object from a raw reference. The transfer argument says whether
		/// the wrapper takes over that reference; GetObject relies on this path when Java hands an
		/// instance to managed code.
		/// </summary>
		protected ActivityLifecycleActionRegistry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lcom/solretec/core/handler/ConcurrentHandlerHolder;Lcom/solretec/core/provider/activity/CurrentActivityProvider;Ljava/util/List;)V", "")]
		public unsafe ActivityLifecycleActionRegistry (global::Com.Solretec.Core.Handler.ConcurrentHandlerHolder concurrentHandlerHolder, global::Com.Solretec.Core.Provider.Activity.CurrentActivityProvider currentActivityProvider, global::System.Collections.Generic.IList<global::Com.Solretec.Core.Activity.IActivityLifecycleAction> lifecycleActions) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already bound to this object, for instance
			// when Java created it. Running the Java constructor again would make a second Java
			// object.
			if (Handle != IntPtr.Zero)
				return;

			// The list is converted before the try block, so the finally block can always delete
			// the local reference it produced.
			IntPtr native_lifecycleActions = global::Android.Runtime.JavaList<global::Com.Solretec.Core.Activity.IActivityLifecycleAction>.ToLocalJniHandle (lifecycleActions);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null collaborator is passed as a null Java reference; otherwise the cast to
				// Java.Lang.Object exposes the existing handle.
				__args [0] = new JniArgumentValue ((concurrentHandlerHolder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) concurrentHandlerHolder).Handle);
				__args [1] = new JniArgumentValue ((currentActivityProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) currentActivityProvider).Handle);
				__args [2] = new JniArgumentValue (native_lifecycleActions);
				// StartCreateInstance allocates the Java object, passing GetType() so that a
				// managed subclass maps to its own Java type. SetHandle then adopts the returned
				// local reference. Only after that does FinishCreateInstance run the Java
				// constructor, so any callback from it finds a bound handle.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/solretec/core/handler/ConcurrentHandlerHolder;Lcom/solretec/core/provider/activity/CurrentActivityProvider;Ljava/util/List;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/solretec/core/handler/ConcurrentHandlerHolder;Lcom/solretec/core/provider/activity/CurrentActivityProvider;Ljava/util/List;)V", this, __args);
			} finally {
				// Runs on both success and exception. The KeepAlive calls stop the arguments from
				// being collected while Java may still be using their handles.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lifecycleActions);
				GC.KeepAlive (concurrentHandlerHolder);
				GC.KeepAlive (currentActivityProvider);
				GC.KeepAlive (lifecycleActions);
			}
		}


		/// <summary>
		/// Delegate for the Java-to-managed getter callback, built on first request and then
		/// reused.
		/// </summary>
		static Delegate? cb_getConcurrentHandlerHolder;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the ConcurrentHandlerHolder getter, and called by the
		/// runtime when it registers native methods for a managed subclass.
		/// </summary>
		static Delegate GetGetConcurrentHandlerHolderHandler ()
		{
			if (cb_getConcurrentHandlerHolder == null)
				cb_getConcurrentHandlerHolder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetConcurrentHandlerHolder);
			return cb_getConcurrentHandlerHolder;
		}

		/// <summary>
		/// Entry point when Java calls getConcurrentHandlerHolder. It finds the managed wrapper for
		/// the Java object without taking ownership, reads the virtual property so that overrides
		/// apply, and returns a new local reference to Java.
		/// </summary>
		static IntPtr n_GetConcurrentHandlerHolder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solretec.Core.Activity.ActivityLifecycleActionRegistry __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Activity.ActivityLifecycleActionRegistry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ConcurrentHandlerHolder);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Solretec.Core.Handler.ConcurrentHandlerHolder ConcurrentHandlerHolder {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.activity']/class[@name='ActivityLifecycleActionRegistry']/method[@name='getConcurrentHandlerHolder' and count(parameter)=0]"
			[Register ("getConcurrentHandlerHolder", "()Lcom/solretec/core/handler/ConcurrentHandlerHolder;", "GetGetConcurrentHandlerHolderHandler")]
			get {
				const string __id = "getConcurrentHandlerHolder.()Lcom/solretec/core/handler/ConcurrentHandlerHolder;";
				// The call is virtual, so an override in a Java subclass is honoured. With
				// TransferLocalRef, the wrapper returned by GetObject takes ownership of the
				// result reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Handler.ConcurrentHandlerHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getCurrentActivityProvider;
#pragma warning disable 0169
		static Delegate GetGetCurrentActivityProviderHandler ()
		{
			if (cb_getCurrentActivityProvider == null)
				cb_getCurrentActivityProvider = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCurrentActivityProvider);
			return cb_getCurrentActivityProvider;
		}

		/// <summary>
		/// Same route as the ConcurrentHandlerHolder callback, for getCurrentActivityProvider.
		/// </summary>
		static IntPtr n_GetCurrentActivityProvider (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solretec.Core.Activity.ActivityLifecycleActionRegistry __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Activity.ActivityLifecycleActionRegistry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CurrentActivityProvider);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Solretec.Core.Provider.Activity.CurrentActivityProvider CurrentActivityProvider {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.activity']/class[@name='ActivityLifecycleActionRegistry']/method[@name='getCurrentActivityProvider' and count(parameter)=0]"
			[Register ("getCurrentActivityProvider", "()Lcom/solretec/core/provider/activity/CurrentActivityProvider;", "GetGetCurrentActivityProviderHandler")]
			get {
				const string __id = "getCurrentActivityProvider.()Lcom/solretec/core/provider/activity/CurrentActivityProvider;";
				// Invokes the Java getter virtually and wraps the returned local reference, taking
				// ownership of it.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Provider.Activity.CurrentActivityProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getLifecycleActions;
#pragma warning disable 0169
		static Delegate GetGetLifecycleActionsHandler ()
		{
			if (cb_getLifecycleActions == null)
				cb_getLifecycleActions = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLifecycleActions);
			return cb_getLifecycleActions;
		}

		/// <summary>
		/// Java's getLifecycleActions lands here; the managed list is converted into a new Java
		/// List local reference and returned to Java.
		/// </summary>
		static IntPtr n_GetLifecycleActions (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solretec.Core.Activity.ActivityLifecycleActionRegistry __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Activity.ActivityLifecycleActionRegistry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Solretec.Core.Activity.IActivityLifecycleAction>.ToLocalJniHandle (__this.LifecycleActions);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Solretec.Core.Activity.IActivityLifecycleAction> LifecycleActions {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.activity']/class[@name='ActivityLifecycleActionRegistry']/method[@name='getLifecycleActions' and count(parameter)=0]"
			[Register ("getLifecycleActions", "()Ljava/util/List;", "GetGetLifecycleActionsHandler")]
			get {
				const string __id = "getLifecycleActions.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle wraps the returned Java list, and with TransferLocalRef the
				// wrapper owns that reference.
				return global::Android.Runtime.JavaList<global::Com.Solretec.Core.Activity.IActivityLifecycleAction>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getTriggerOnActivityActions;
#pragma warning disable 0169
		static Delegate GetGetTriggerOnActivityActionsHandler ()
		{
			if (cb_getTriggerOnActivityActions == null)
				cb_getTriggerOnActivityActions = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTriggerOnActivityActions);
			return cb_getTriggerOnActivityActions;
		}

		static IntPtr n_GetTriggerOnActivityActions (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solretec.Core.Activity.ActivityLifecycleActionRegistry __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Activity.ActivityLifecycleActionRegistry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same conversion as the LifecycleActions callback, for getTriggerOnActivityActions.
			return global::Android.Runtime.JavaList<global::Com.Solretec.Core.Activity.IActivityLifecycleAction>.ToLocalJniHandle (__this.TriggerOnActivityActions);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Solretec.Core.Activity.IActivityLifecycleAction> TriggerOnActivityActions {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.activity']/class[@name='ActivityLifecycleActionRegistry']/method[@name='getTriggerOnActivityActions' and count(parameter)=0]"
			[Register ("getTriggerOnActivityActions", "()Ljava/util/List;", "GetGetTriggerOnActivityActionsHandler")]
			get {
				const string __id = "getTriggerOnActivityActions.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Reads through getTriggerOnActivityActions along the same path as
				// LifecycleActions.
				return global::Android.Runtime.JavaList<global::Com.Solretec.Core.Activity.IActivityLifecycleAction>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_addTriggerOnActivityAction_Lcom_solretec_core_activity_ActivityLifecycleAction_;
#pragma warning disable 0169
		static Delegate GetAddTriggerOnActivityAction_Lcom_solretec_core_activity_ActivityLifecycleAction_Handler ()
		{
			if (cb_addTriggerOnActivityAction_Lcom_solretec_core_activity_ActivityLifecycleAction_ == null)
				cb_addTriggerOnActivityAction_Lcom_solretec_core_activity_ActivityLifecycleAction_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddTriggerOnActivityAction_Lcom_solretec_core_activity_ActivityLifecycleAction_);
			return cb_addTriggerOnActivityAction_Lcom_solretec_core_activity_ActivityLifecycleAction_;
		}

		static void n_AddTriggerOnActivityAction_Lcom_solretec_core_activity_ActivityLifecycleAction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activityLifecycleAction)
		{
			global::Com.Solretec.Core.Activity.ActivityLifecycleActionRegistry __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Activity.ActivityLifecycleActionRegistry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The action arrives as a reference borrowed from Java, so DoNotTransfer leaves it
			// with Java. A null Java reference becomes a null action and is passed on unchanged.
			global::Com.Solretec.Core.Activity.IActivityLifecycleAction? activityLifecycleAction = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Activity.IActivityLifecycleAction> (native_activityLifecycleAction, JniHandleOwnership.DoNotTransfer);
			__this.AddTriggerOnActivityAction (activityLifecycleAction);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.activity']/class[@name='ActivityLifecycleActionRegistry']/method[@name='addTriggerOnActivityAction' and count(parameter)=1 and parameter[1][@type='com.solretec.core.activity.ActivityLifecycleAction']]"
		[Register ("addTriggerOnActivityAction", "(Lcom/solretec/core/activity/ActivityLifecycleAction;)V", "GetAddTriggerOnActivityAction_Lcom_solretec_core_activity_ActivityLifecycleAction_Handler")]
		public virtual unsafe void AddTriggerOnActivityAction (global::Com.Solretec.Core.Activity.IActivityLifecycleAction? activityLifecycleAction)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null action is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((activityLifecycleAction == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activityLifecycleAction).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addTriggerOnActivityAction.(Lcom/solretec/core/activity/ActivityLifecycleAction;)V", this, __args);
			} finally {
				GC.KeepAlive (activityLifecycleAction);
			}
		}

		static Delegate? cb_execute_Landroid_app_Activity_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetExecute_Landroid_app_Activity_Ljava_util_List_Handler ()
		{
			if (cb_execute_Landroid_app_Activity_Ljava_util_List_ == null)
				cb_execute_Landroid_app_Activity_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Execute_Landroid_app_Activity_Ljava_util_List_);
			return cb_execute_Landroid_app_Activity_Ljava_util_List_;
		}

		static void n_Execute_Landroid_app_Activity_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_lifecycles)
		{
			global::Com.Solretec.Core.Activity.ActivityLifecycleActionRegistry __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Activity.ActivityLifecycleActionRegistry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both arguments are borrowed references owned by Java for the length of this
			// callback, so neither wrapper takes ownership.
			global::Android.App.Activity? activity = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_activity, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Com.Solretec.Core.Activity.ActivityLifecycleActionActivityLifecycle>? lifecycles = global::Android.Runtime.JavaList<global::Com.Solretec.Core.Activity.ActivityLifecycleActionActivityLifecycle>.FromJniHandle (native_lifecycles, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches through the virtual Execute, so a managed override receives the call.
			__this.Execute (activity!, lifecycles);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.activity']/class[@name='ActivityLifecycleActionRegistry']/method[@name='execute' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.util.List&lt;com.solretec.core.activity.ActivityLifecycleActionActivityLifecycle>']"
		[Register ("execute", "(Landroid/app/Activity;Ljava/util/List;)V", "GetExecute_Landroid_app_Activity_Ljava_util_List_Handler")]
		public virtual unsafe void Execute (global::Android.App.Activity activity, global::System.Collections.Generic.IList<global::Com.Solretec.Core.Activity.ActivityLifecycleActionActivityLifecycle> lifecycles)
		{
			// Only the list needs a temporary Java reference; the activity already has a handle
			// and is passed by it.
			IntPtr native_lifecycles = global::Android.Runtime.JavaList<global::Com.Solretec.Core.Activity.ActivityLifecycleActionActivityLifecycle>.ToLocalJniHandle (lifecycles);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue (native_lifecycles);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("execute.(Landroid/app/Activity;Ljava/util/List;)V", this, __args);
			} finally {
				// Frees the temporary list reference once the Java call returns or throws, and
				// keeps both arguments reachable until then.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lifecycles);
				GC.KeepAlive (activity);
				GC.KeepAlive (lifecycles);
			}
		}

	}
}
