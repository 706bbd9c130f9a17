/*
 * Binds a Java class that holds an android.os.Handler and posts Runnables through it, either at
 * once or after a delay. The class is open to .NET subclassing: Handler, Post and PostDelayed are
 * virtual, and each is paired with a lazily built callback delegate. Java calls on an object
 * created from a .NET subclass therefore land in the .NET override through the matching n_ method.
 * Calls from .NET go through virtual JNI invocation on the shared _members table. The public
 * constructor creates the Java object around the Handler passed in, and the Handler getter returns
 * that handler as a managed peer.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Handler {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.handler']/class[@name='SdkHandler']"
	[Register ("com/solretec/core/handler/SdkHandler", DoNotGenerateAcw=true)]
	public class SdkHandler : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/handler/SdkHandler", typeof (SdkHandler));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected wrapping constructor, used by the runtime and by subclasses that already hold
		/// a Java reference.
		/// </summary>
		protected SdkHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.core.handler']/class[@name='SdkHandler']/constructor[@name='SdkHandler' and count(parameter)=1 and parameter[1][@type='android.os.Handler']]"
		[Register (".ctor", "(Landroid/os/Handler;)V", "")]
		public unsafe SdkHandler (global::Android.OS.Handler handler) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/os/Handler;)V";

			// If the runtime already attached a Java object, no second one is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null handler is sent as a null Java reference.
				__args [0] = new JniArgumentValue ((handler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
				// The concrete runtime type decides which Java peer class is allocated. SetHandle
				// takes the reference before FinishCreateInstance runs the Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the Handler wrapper alive until construction has used its raw handle.
				GC.KeepAlive (handler);
			}
		}

		/// <summary>
		/// Filled on first use by GetGetHandlerHandler, the name given in the Register attribute of
		/// the Handler getter.
		/// </summary>
		static Delegate cb_getHandler;
#pragma warning disable 0169
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHandler);
			return cb_getHandler;
		}

		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			// Java's this is borrowed, so the peer is found without taking ownership of the
			// reference.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Handler.SdkHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives Java a new local reference to the handler returned by the possibly overridden
			// getter.
			return JNIEnv.ToLocalJniHandle (__this.Handler);
		}
#pragma warning restore 0169

		public virtual unsafe global::Android.OS.Handler Handler {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.handler']/class[@name='SdkHandler']/method[@name='getHandler' and count(parameter)=0]"
			[Register ("getHandler", "()Landroid/os/Handler;", "GetGetHandlerHandler")]
			get {
				const string __id = "getHandler.()Landroid/os/Handler;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The returned local reference passes to the Handler wrapper.
					return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for post, built once on demand.
		/// </summary>
		static Delegate cb_post_Ljava_lang_Runnable_;
#pragma warning disable 0169
		static Delegate GetPost_Ljava_lang_Runnable_Handler ()
		{
			if (cb_post_Ljava_lang_Runnable_ == null)
				cb_post_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Post_Ljava_lang_Runnable_);
			return cb_post_Ljava_lang_Runnable_;
		}

		static bool n_Post_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_runnable)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Handler.SdkHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The runnable reference is borrowed from Java and wrapped as IRunnable without taking
			// ownership.
			var runnable = (global::Java.Lang.IRunnable) global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_runnable, JniHandleOwnership.DoNotTransfer);
			// The .NET override's boolean goes back to Java unchanged.
			bool __ret = __this.Post (runnable);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.handler']/class[@name='SdkHandler']/method[@name='post' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("post", "(Ljava/lang/Runnable;)Z", "GetPost_Ljava_lang_Runnable_Handler")]
		public virtual unsafe bool Post (global::Java.Lang.IRunnable runnable)
		{
			const string __id = "post.(Ljava/lang/Runnable;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((runnable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
				// Java's boolean result from post is returned as is.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (runnable);
			}
		}

		/// <summary>
		/// Callback delegate for postDelayed, built once on demand.
		/// </summary>
		static Delegate cb_postDelayed_Ljava_lang_Runnable_J;
#pragma warning disable 0169
		static Delegate GetPostDelayed_Ljava_lang_Runnable_JHandler ()
		{
			if (cb_postDelayed_Ljava_lang_Runnable_J == null)
				cb_postDelayed_Ljava_lang_Runnable_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_V) n_PostDelayed_Ljava_lang_Runnable_J);
			return cb_postDelayed_Ljava_lang_Runnable_J;
		}

		static void n_PostDelayed_Ljava_lang_Runnable_J (IntPtr jnienv, IntPtr native__this, IntPtr native_runnable, long delay)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Handler.SdkHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var runnable = (global::Java.Lang.IRunnable) global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_runnable, JniHandleOwnership.DoNotTransfer);
			// delay arrives as a Java long (J in the signature) and is passed to the override
			// unchanged.
			__this.PostDelayed (runnable, delay);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.handler']/class[@name='SdkHandler']/method[@name='postDelayed' and count(parameter)=2 and parameter[1][@type='java.lang.Runnable'] and parameter[2][@type='long']]"
		[Register ("postDelayed", "(Ljava/lang/Runnable;J)V", "GetPostDelayed_Ljava_lang_Runnable_JHandler")]
		public virtual unsafe void PostDelayed (global::Java.Lang.IRunnable runnable, long delay)
		{
			const string __id = "postDelayed.(Ljava/lang/Runnable;J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((runnable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
				// delay goes to Java as a 64-bit long with no unit conversion, so 500 stays 500.
				__args [1] = new JniArgumentValue (delay);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the runnable wrapper alive until Java has received its handle.
				GC.KeepAlive (runnable);
			}
		}
	}
}
