/*
 * Forwards managed calls on this sealed wrapper to the Java class
 * com/solretec/mobileengage/notification/LaunchActivityCommandLifecycleCallbacks, which implements
 * Android's Application.ActivityLifecycleCallbacks. The public constructor creates a new Java
 * instance from a CountDownLatch and binds that object to this wrapper. Each of the seven
 * lifecycle methods packs the activity, and the Bundle where there is one, into JNI arguments and
 * invokes the Java implementation. None of the methods registers a managed handler and the class
 * is sealed, so these managed methods only pass calls on to Java. Java never calls back into them.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Mobileengage.Notification {
	[Register ("com/solretec/mobileengage/notification/LaunchActivityCommandLifecycleCallbacks", DoNotGenerateAcw=true)]
	public sealed partial class LaunchActivityCommandLifecycleCallbacks : global::Java.Lang.Object, global::Android.App.Application.IActivityLifecycleCallbacks {
		/// <summary>
		/// Class reference and method ID cache for the Java callbacks class, shared by the
		/// constructor and all lifecycle methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/notification/LaunchActivityCommandLifecycleCallbacks", typeof (LaunchActivityCommandLifecycleCallbacks));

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
		/// Internal: wraps a Java object that already exists, for when the runtime needs a managed
		/// peer for an instance Java created.
		/// </summary>
		internal LaunchActivityCommandLifecycleCallbacks (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.mobileengage.notification']/class[@name='LaunchActivityCommandLifecycleCallbacks']/constructor[@name='LaunchActivityCommandLifecycleCallbacks' and count(parameter)=1 and parameter[1][@type='java.util.concurrent.CountDownLatch']]"
		[Register (".ctor", "(Ljava/util/concurrent/CountDownLatch;)V", "")]
		public unsafe LaunchActivityCommandLifecycleCallbacks (global::Java.Util.Concurrent.CountDownLatch latch) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor runs with no handle, so a non-zero handle here means the
			// runtime is activating this wrapper for an existing Java object and no new one must
			// be made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null latch is sent as a Java null; the parameter is not marked nullable, but
				// this check still covers it.
				__args [0] = new JniArgumentValue (latch == null ? IntPtr.Zero : ((global::Java.Lang.Object) latch).Handle);
				// Start and Finish split Java construction so that, when needed, the object is
				// allocated first and its constructor runs only after SetHandle has tied it to
				// this wrapper; reversing the order would let construction proceed with no managed
				// peer bound.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/concurrent/CountDownLatch;)V", ((object) this).GetType (), __args);
				// TransferLocalRef: the wrapper takes the local reference returned by
				// StartCreateInstance and keeps its own reference to the new Java object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/concurrent/CountDownLatch;)V", this, __args);
			} finally {
				// Keeps the latch wrapper alive until the Java constructor has received its
				// handle.
				GC.KeepAlive (latch);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.notification']/class[@name='LaunchActivityCommandLifecycleCallbacks']/method[@name='onActivityCreated' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='android.os.Bundle']]"
		[Register ("onActivityCreated", "(Landroid/app/Activity;Landroid/os/Bundle;)V", "")]
		public unsafe void OnActivityCreated (global::Android.App.Activity? activity, global::Android.OS.Bundle? savedInstanceState)
		{
			try {
				var __args = stackalloc JniArgumentValue [2];
				// activity and savedInstanceState may each be null; savedInstanceState is null on
				// a fresh start with no saved state, and either is then passed as a Java null.
				__args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue (savedInstanceState == null ? IntPtr.Zero : ((global::Java.Lang.Object) savedInstanceState).Handle);
				// InvokeAbstractVoidMethod always uses virtual dispatch, so the implementation in
				// the Java object's own class runs.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onActivityCreated.(Landroid/app/Activity;Landroid/os/Bundle;)V", this, __args);
			} finally {
				// Both arguments are kept reachable until the call returns, so their handles stay
				// valid during it.
				GC.KeepAlive (activity);
				GC.KeepAlive (savedInstanceState);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.notification']/class[@name='LaunchActivityCommandLifecycleCallbacks']/method[@name='onActivityDestroyed' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("onActivityDestroyed", "(Landroid/app/Activity;)V", "")]
		public unsafe void OnActivityDestroyed (global::Android.App.Activity? activity)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Same null handling as OnActivityCreated; an exception thrown by the Java method
				// surfaces in the managed caller.
				__args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				// Only the activity crosses to Java, so only it needs the KeepAlive below.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onActivityDestroyed.(Landroid/app/Activity;)V", this, __args);
			} finally {
				GC.KeepAlive (activity);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.notification']/class[@name='LaunchActivityCommandLifecycleCallbacks']/method[@name='onActivityPaused' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("onActivityPaused", "(Landroid/app/Activity;)V", "")]
		public unsafe void OnActivityPaused (global::Android.App.Activity? activity)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null activity is forwarded as a Java null; whether the Java side accepts that
				// is left to it.
				__args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				// Dispatches virtually to the Java onActivityPaused of this object.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onActivityPaused.(Landroid/app/Activity;)V", this, __args);
			} finally {
				GC.KeepAlive (activity);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.notification']/class[@name='LaunchActivityCommandLifecycleCallbacks']/method[@name='onActivityResumed' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("onActivityResumed", "(Landroid/app/Activity;)V", "")]
		public unsafe void OnActivityResumed (global::Android.App.Activity? activity)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				// Dispatches virtually to the Java onActivityResumed; arguments are handled as in
				// the other single-argument callbacks.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onActivityResumed.(Landroid/app/Activity;)V", this, __args);
			} finally {
				GC.KeepAlive (activity);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.notification']/class[@name='LaunchActivityCommandLifecycleCallbacks']/method[@name='onActivitySaveInstanceState' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='android.os.Bundle']]"
		[Register ("onActivitySaveInstanceState", "(Landroid/app/Activity;Landroid/os/Bundle;)V", "")]
		public unsafe void OnActivitySaveInstanceState (global::Android.App.Activity? activity, global::Android.OS.Bundle? outState)
		{
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				// outState goes across as a reference to the same Java Bundle, so anything the
				// Java side writes into it is visible through the managed Bundle after the call.
				__args [1] = new JniArgumentValue (outState == null ? IntPtr.Zero : ((global::Java.Lang.Object) outState).Handle);
				// Dispatches with both references and no return value.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onActivitySaveInstanceState.(Landroid/app/Activity;Landroid/os/Bundle;)V", this, __args);
			} finally {
				GC.KeepAlive (activity);
				GC.KeepAlive (outState);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.notification']/class[@name='LaunchActivityCommandLifecycleCallbacks']/method[@name='onActivityStarted' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("onActivityStarted", "(Landroid/app/Activity;)V", "")]
		public unsafe void OnActivityStarted (global::Android.App.Activity? activity)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				// Forwards onActivityStarted; the activity handle must stay valid until the call
				// returns, hence the finally block.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onActivityStarted.(Landroid/app/Activity;)V", this, __args);
			} finally {
				GC.KeepAlive (activity);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.notification']/class[@name='LaunchActivityCommandLifecycleCallbacks']/method[@name='onActivityStopped' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("onActivityStopped", "(Landroid/app/Activity;)V", "")]
		public unsafe void OnActivityStopped (global::Android.App.Activity? activity)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				// Last of the seven forwards; like the others it returns nothing, and any Java
				// exception propagates to the caller.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onActivityStopped.(Landroid/app/Activity;)V", this, __args);
			} finally {
				GC.KeepAlive (activity);
			}
		}

	}
}
