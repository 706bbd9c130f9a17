/*
 * Wraps the Java class
 * com/solretec/mobileengage/notification/LaunchActivityCommandLifecycleCallbacksFactory, whose
 * create method turns a CountDownLatch into an Application.IActivityLifecycleCallbacks. Managed
 * code builds a new Java factory with the parameterless constructor and then calls Create, which
 * invokes the Java method and wraps the object it returns. When a managed subclass overrides
 * Create, Java reaches the override through the cached handler and the
 * n_Create_Ljava_util_concurrent_CountDownLatch_ method.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Mobileengage.Notification {
	[Register ("com/solretec/mobileengage/notification/LaunchActivityCommandLifecycleCallbacksFactory", DoNotGenerateAcw=true)]
	public partial class LaunchActivityCommandLifecycleCallbacksFactory : global::Java.Lang.Object {


		/// <summary>
		/// Delegate for Java's create entry into managed code, built on first request by its
		/// handler.
		/// </summary>
		static Delegate cb_create_Ljava_util_concurrent_CountDownLatch_;

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/notification/LaunchActivityCommandLifecycleCallbacksFactory", typeof (LaunchActivityCommandLifecycleCallbacksFactory));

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
		/// Wraps an existing Java factory object, taking or leaving its reference as transfer says.
		/// </summary>
		protected LaunchActivityCommandLifecycleCallbacksFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.mobileengage.notification']/class[@name='LaunchActivityCommandLifecycleCallbacksFactory']/constructor[@name='LaunchActivityCommandLifecycleCallbacksFactory' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe LaunchActivityCommandLifecycleCallbacksFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the runtime is activating this wrapper for a Java object
			// that exists, so no second Java object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The "()V" signature selects the Java no-argument constructor; null stands for the
			// empty argument list.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Registered by name through the third Register argument on Create; it creates the
		/// delegate once and reuses it.
		/// </summary>
		static Delegate GetCreate_Ljava_util_concurrent_CountDownLatch_Handler ()
		{
			if (cb_create_Ljava_util_concurrent_CountDownLatch_ == null)
				cb_create_Ljava_util_concurrent_CountDownLatch_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Create_Ljava_util_concurrent_CountDownLatch_);
			return cb_create_Ljava_util_concurrent_CountDownLatch_;
		}

		static IntPtr n_Create_Ljava_util_concurrent_CountDownLatch_ (IntPtr jnienv, IntPtr native__this, IntPtr native_latch)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.Notification.LaunchActivityCommandLifecycleCallbacksFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer: the latch reference still belongs to the Java caller.
			var latch = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.CountDownLatch> (native_latch, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new local reference to whatever callbacks object the managed Create
			// produced.
			return JNIEnv.ToLocalJniHandle (__this.Create (latch));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.notification']/class[@name='LaunchActivityCommandLifecycleCallbacksFactory']/method[@name='create' and count(parameter)=1 and parameter[1][@type='java.util.concurrent.CountDownLatch']]"
		[Register ("create", "(Ljava/util/concurrent/CountDownLatch;)Landroid/app/Application$ActivityLifecycleCallbacks;", "GetCreate_Ljava_util_concurrent_CountDownLatch_Handler")]
		public virtual unsafe global::Android.App.Application.IActivityLifecycleCallbacks Create (global::Java.Util.Concurrent.CountDownLatch? latch)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null latch is passed through as a Java null rather than rejected here.
				__args [0] = new JniArgumentValue (latch == null ? IntPtr.Zero : ((global::Java.Lang.Object) latch).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("create.(Ljava/util/concurrent/CountDownLatch;)Landroid/app/Application$ActivityLifecycleCallbacks;", this, __args);
				// The returned object is wrapped as the callbacks interface, and the wrapper owns
				// the local reference.
				return global::Java.Lang.Object.GetObject<global::Android.App.Application.IActivityLifecycleCallbacks> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (latch);
			}
		}

	}
}
