/*
 * Wraps a Java object that holds three SdkHandler instances (core, network and background) so .NET
 * code can reach it through JNI. Through that object the wrapper exposes the handlers, their
 * loopers, a UI handler and four post methods. The public constructor passes the three handlers to
 * the Java constructor and binds the new Java object to this wrapper. Every getter and post method
 * then finds its Java method by a name-plus-signature key in the shared static _members table and
 * invokes it on that object. Virtual members also name a connector method, which lazily builds a
 * delegate that lets calls coming from Java reach a managed override.
 */
using System;
using Android.Runtime;

namespace Com.Solretec.Core.Handler {
	/// <summary>
	/// Maps this managed type to the Java class of that name. DoNotGenerateAcw tells the build not
	/// to emit a Java wrapper class, because the Java class already exists in the bound library.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/core/handler/ConcurrentHandlerHolder", DoNotGenerateAcw=true)]
	public class ConcurrentHandlerHolder : global::Java.Lang.Object {

		/// <summary>
		/// The JNI class reference of the bound Java class, taken from the shared _members table
		/// rather than looked up again.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object the member table for this class, so the base's own JNI
		/// lookups resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification="Peer member used by Mono.Android never referenced by linker.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class handle and the managed type below both come from _members. Virtual
		/// invocations compare them with the runtime class of the instance to choose how to
		/// dispatch.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification="Peer member used by Mono.Android never referenced by linker.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed peer type registered in _members, which is ConcurrentHandlerHolder itself.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification="Peer member used by Mono.Android never referenced by linker.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. The transfer value says
		/// whether this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected ConcurrentHandlerHolder (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates the Java object by calling its three-handler constructor. Any handler may be
		/// null; it reaches Java as a null reference.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:UnrecognizedReflectionPattern", Justification="https://github.com/xamarin/xamarin-android/issues/6858")]
		[global::Android.Runtime.Register (".ctor", "(Lcom/solretec/core/handler/SdkHandler;Lcom/solretec/core/handler/SdkHandler;Lcom/solretec/core/handler/SdkHandler;)V", "")]
		public unsafe ConcurrentHandlerHolder (global::Com.Solretec.Core.Handler.SdkHandler coreHandler, global::Com.Solretec.Core.Handler.SdkHandler networkHandler, global::Com.Solretec.Core.Handler.SdkHandler backgroundHandler) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The base call starts with no handle. If a Java peer is already attached by the time
			// this body runs, the method returns so that a second Java object is not created.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				// Three stack-allocated argument slots, one per constructor parameter, in the same
				// order as the JNI signature.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				// A null handler is sent as a zero handle; otherwise the wrapper's raw JNI
				// reference is passed.
				__args [0] = new global::Java.Interop.JniArgumentValue ((coreHandler == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) coreHandler).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((networkHandler == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) networkHandler).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue ((backgroundHandler == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) backgroundHandler).Handle);
				// GetType() is passed so that a managed subclass gets its own registered Java
				// class instead of the base Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/solretec/core/handler/SdkHandler;Lcom/solretec/core/handler/SdkHandler;Lcom/solretec/core/handler/SdkHandler;)V", GetType (), __args);
				// Binds the returned local reference to this wrapper, which takes ownership of it.
				// This must happen before FinishCreateInstance, so that the Java object already
				// maps to this instance when its constructor runs.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/solretec/core/handler/SdkHandler;Lcom/solretec/core/handler/SdkHandler;Lcom/solretec/core/handler/SdkHandler;)V", this, __args);
			} finally {
				// The arguments hold only raw handles. Keeping the three wrappers alive until the
				// JNI call returns stops the garbage collector from releasing their Java
				// references mid-call.
				global::System.GC.KeepAlive (coreHandler);
				global::System.GC.KeepAlive (networkHandler);
				global::System.GC.KeepAlive (backgroundHandler);
			}
		}

		/// <summary>
		/// Non-virtual and without a connector: it always runs the Java getter and cannot be
		/// overridden from managed code.
		/// </summary>
		[global::Android.Runtime.Register ("getBackgroundHandler", "()Lcom/solretec/core/handler/SdkHandler;", "")]
		public unsafe global::Com.Solretec.Core.Handler.SdkHandler BackgroundHandler {
			get {
				const string __id = "getBackgroundHandler.()Lcom/solretec/core/handler/SdkHandler;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Wraps the returned Java object in a managed SdkHandler and takes over the
					// local reference, so no JNI local reference is left behind.
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Handler.SdkHandler> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate built by the connector method below, so it is created at most once
		/// per check rather than on every registration.
		/// </summary>
		static Delegate? cb_getBackgroundLooper;
#pragma warning restore 0169

		/// <summary>
		/// Connector named in the Register attribute of BackgroundLooper. The runtime calls it when
		/// it registers native methods for a managed subclass that overrides the property.
		/// </summary>
		static Delegate GetGetBackgroundLooperHandler ()
		{
			if (cb_getBackgroundLooper == null)
				cb_getBackgroundLooper = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBackgroundLooper);
			return cb_getBackgroundLooper;
		}

		/// <summary>
		/// Entry point used when Java calls getBackgroundLooper on an instance whose managed type
		/// overrides it.
		/// </summary>
		static nint n_GetBackgroundLooper (nint jnienv, nint native__this)
		{
			// DoNotTransfer: Java still owns native__this, so this lookup only finds the managed
			// wrapper and does not take the reference.
			var __this = global::Java.Lang.Object.GetObject<Com.Solretec.Core.Handler.ConcurrentHandlerHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual property so that any managed override runs. The result is returned
			// as a fresh local reference for Java to own, or as a zero handle when the result is
			// null.
			return JNIEnv.ToLocalJniHandle (__this.BackgroundLooper);
		}

		/// <summary>
		/// Virtual, so a managed subclass can supply its own looper. Calls from managed code go
		/// through InvokeVirtualObjectMethod, and calls from Java reach an override through
		/// n_GetBackgroundLooper.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification="Requires in .NET Android only. Never called when running on Java.")]
		[global::Android.Runtime.Register ("getBackgroundLooper", "()Landroid/os/Looper;", "GetGetBackgroundLooperHandler")]
		public virtual unsafe global::Android.OS.Looper? BackgroundLooper {
			get {
				const string __id = "getBackgroundLooper.()Landroid/os/Looper;";
				try {
					// Passes null for the arguments because the signature takes no parameters.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Looper> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same non-virtual pattern as BackgroundHandler, bound to getCoreHandler.
		/// </summary>
		[global::Android.Runtime.Register ("getCoreHandler", "()Lcom/solretec/core/handler/SdkHandler;", "")]
		public unsafe global::Com.Solretec.Core.Handler.SdkHandler CoreHandler {
			get {
				const string __id = "getCoreHandler.()Lcom/solretec/core/handler/SdkHandler;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Handler.SdkHandler> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		static Delegate? cb_getCoreLooper;
#pragma warning restore 0169

		/// <summary>
		/// Connector for CoreLooper overrides, built lazily and cached in cb_getCoreLooper.
		/// </summary>
		static Delegate GetGetCoreLooperHandler ()
		{
			if (cb_getCoreLooper == null)
				cb_getCoreLooper = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCoreLooper);
			return cb_getCoreLooper;
		}

		/// <summary>
		/// Forwards a Java call to the managed CoreLooper property in the same way
		/// n_GetBackgroundLooper does.
		/// </summary>
		static nint n_GetCoreLooper (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Solretec.Core.Handler.ConcurrentHandlerHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CoreLooper);
		}

		/// <summary>
		/// Virtual core looper getter, dispatched through its connector when a managed subclass
		/// overrides it.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification="Requires in .NET Android only. Never called when running on Java.")]
		[global::Android.Runtime.Register ("getCoreLooper", "()Landroid/os/Looper;", "GetGetCoreLooperHandler")]
		public virtual unsafe global::Android.OS.Looper? CoreLooper {
			get {
				// Keys have the form name.signature. Here that is getCoreLooper plus
				// ()Landroid/os/Looper;, which means no parameters and an android.os.Looper
				// result; _members uses the key to find and cache the JNI method ID.
				const string __id = "getCoreLooper.()Landroid/os/Looper;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Looper> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Non-virtual getter for the network handler; it always runs the Java implementation.
		/// </summary>
		[global::Android.Runtime.Register ("getNetworkHandler", "()Lcom/solretec/core/handler/SdkHandler;", "")]
		public unsafe global::Com.Solretec.Core.Handler.SdkHandler NetworkHandler {
			get {
				const string __id = "getNetworkHandler.()Lcom/solretec/core/handler/SdkHandler;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Handler.SdkHandler> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		static Delegate? cb_getNetworkLooper;
#pragma warning restore 0169

		/// <summary>
		/// Connector for NetworkLooper overrides; the delegate is cached in cb_getNetworkLooper
		/// after its first creation.
		/// </summary>
		static Delegate GetGetNetworkLooperHandler ()
		{
			if (cb_getNetworkLooper == null)
				cb_getNetworkLooper = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNetworkLooper);
			return cb_getNetworkLooper;
		}

		/// <summary>
		/// Forwards a Java call to the managed NetworkLooper property, returning a new local
		/// reference.
		/// </summary>
		static nint n_GetNetworkLooper (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Solretec.Core.Handler.ConcurrentHandlerHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.NetworkLooper);
		}

		/// <summary>
		/// Virtual network looper getter, following the same invoke-and-wrap steps as the other
		/// looper properties.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification="Requires in .NET Android only. Never called when running on Java.")]
		[global::Android.Runtime.Register ("getNetworkLooper", "()Landroid/os/Looper;", "GetGetNetworkLooperHandler")]
		public virtual unsafe global::Android.OS.Looper? NetworkLooper {
			get {
				const string __id = "getNetworkLooper.()Landroid/os/Looper;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Looper> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the UiHandler connector.
		/// </summary>
		static Delegate? cb_getUiHandler;
#pragma warning restore 0169

		static Delegate GetGetUiHandlerHandler ()
		{
			if (cb_getUiHandler == null)
				cb_getUiHandler = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUiHandler);
			return cb_getUiHandler;
		}

		/// <summary>
		/// Runs the managed UiHandler property for Java callers. The result is an
		/// android.os.Handler rather than one of the three SdkHandler instances.
		/// </summary>
		static nint n_GetUiHandler (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Solretec.Core.Handler.ConcurrentHandlerHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.UiHandler);
		}

		/// <summary>
		/// Virtual getter for an android.os.Handler; unlike the three handler getters above, it can
		/// be overridden from managed code.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification="Requires in .NET Android only. Never called when running on Java.")]
		[global::Android.Runtime.Register ("getUiHandler", "()Landroid/os/Handler;", "GetGetUiHandlerHandler")]
		public virtual unsafe global::Android.OS.Handler? UiHandler {
			get {
				const string __id = "getUiHandler.()Landroid/os/Handler;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the Post connector. Its marshal type takes one extra handle argument
		/// and returns void.
		/// </summary>
		static Delegate? cb_post_Ljava_lang_Runnable_;
#pragma warning restore 0169

		static Delegate GetPost_Ljava_lang_Runnable_Handler ()
		{
			if (cb_post_Ljava_lang_Runnable_ == null)
				cb_post_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Post_Ljava_lang_Runnable_);
			return cb_post_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Called from Java when a managed subclass overrides Post.
		/// </summary>
		static void n_Post_Ljava_lang_Runnable_ (nint jnienv, nint native__this, nint native_runnable)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Solretec.Core.Handler.ConcurrentHandlerHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java Runnable handle without taking ownership, because the caller on the
			// Java side keeps the reference.
			var runnable = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_runnable, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.Post (runnable);
		}

		/// <summary>
		/// Passes the runnable to the Java post method. A null runnable is sent as a zero handle,
		/// and what Java then does with it is decided on the Java side.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification="Requires in .NET Android only. Never called when running on Java.")]
		[global::Android.Runtime.Register ("post", "(Ljava/lang/Runnable;)V", "GetPost_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void Post (global::Java.Lang.IRunnable? runnable)
		{
			const string __id = "post.(Ljava/lang/Runnable;)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Casting to Java.Lang.Object reaches the JNI handle of the managed IRunnable
				// implementation.
				__args [0] = new global::Java.Interop.JniArgumentValue ((runnable == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the runnable's wrapper alive until the Java call returns, since only its
				// raw handle is in the argument slot.
				global::System.GC.KeepAlive (runnable);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_postOnBackground_Ljava_lang_Runnable_;
#pragma warning restore 0169

		/// <summary>
		/// Connector for PostOnBackground overrides, cached after its first use.
		/// </summary>
		static Delegate GetPostOnBackground_Ljava_lang_Runnable_Handler ()
		{
			if (cb_postOnBackground_Ljava_lang_Runnable_ == null)
				cb_postOnBackground_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PostOnBackground_Ljava_lang_Runnable_);
			return cb_postOnBackground_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Forwards a Java postOnBackground call to the managed virtual method.
		/// </summary>
		static void n_PostOnBackground_Ljava_lang_Runnable_ (nint jnienv, nint native__this, nint native_runnable)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Solretec.Core.Handler.ConcurrentHandlerHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var runnable = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_runnable, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.PostOnBackground (runnable);
		}

		/// <summary>
		/// Passes the runnable to the Java postOnBackground method, using the same argument and
		/// keep-alive steps as Post.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification="Requires in .NET Android only. Never called when running on Java.")]
		[global::Android.Runtime.Register ("postOnBackground", "(Ljava/lang/Runnable;)V", "GetPostOnBackground_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void PostOnBackground (global::Java.Lang.IRunnable? runnable)
		{
			const string __id = "postOnBackground.(Ljava/lang/Runnable;)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((runnable == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (runnable);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_postOnMain_Ljava_lang_Runnable_;
#pragma warning restore 0169

		/// <summary>
		/// Connector for PostOnMain overrides, cached in cb_postOnMain_Ljava_lang_Runnable_.
		/// </summary>
		static Delegate GetPostOnMain_Ljava_lang_Runnable_Handler ()
		{
			if (cb_postOnMain_Ljava_lang_Runnable_ == null)
				cb_postOnMain_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PostOnMain_Ljava_lang_Runnable_);
			return cb_postOnMain_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Forwards a Java postOnMain call to the managed virtual method.
		/// </summary>
		static void n_PostOnMain_Ljava_lang_Runnable_ (nint jnienv, nint native__this, nint native_runnable)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Solretec.Core.Handler.ConcurrentHandlerHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var runnable = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_runnable, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.PostOnMain (runnable);
		}

		/// <summary>
		/// Passes the runnable to the Java postOnMain method, with the same null handling and
		/// keep-alive as Post.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification="Requires in .NET Android only. Never called when running on Java.")]
		[global::Android.Runtime.Register ("postOnMain", "(Ljava/lang/Runnable;)V", "GetPostOnMain_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void PostOnMain (global::Java.Lang.IRunnable? runnable)
		{
			const string __id = "postOnMain.(Ljava/lang/Runnable;)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((runnable == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (runnable);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_postOnNetwork_Ljava_lang_Runnable_;
#pragma warning restore 0169

		/// <summary>
		/// Connector for PostOnNetwork overrides; the delegate is created once and cached.
		/// </summary>
		static Delegate GetPostOnNetwork_Ljava_lang_Runnable_Handler ()
		{
			if (cb_postOnNetwork_Ljava_lang_Runnable_ == null)
				cb_postOnNetwork_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PostOnNetwork_Ljava_lang_Runnable_);
			return cb_postOnNetwork_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Forwards a Java postOnNetwork call to the managed virtual method.
		/// </summary>
		static void n_PostOnNetwork_Ljava_lang_Runnable_ (nint jnienv, nint native__this, nint native_runnable)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Solretec.Core.Handler.ConcurrentHandlerHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var runnable = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_runnable, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.PostOnNetwork (runnable);
		}

		/// <summary>
		/// Passes the runnable to the Java postOnNetwork method, with the same null handling and
		/// keep-alive as Post.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification="Requires in .NET Android only. Never called when running on Java.")]
		[global::Android.Runtime.Register ("postOnNetwork", "(Ljava/lang/Runnable;)V", "GetPostOnNetwork_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void PostOnNetwork (global::Java.Lang.IRunnable? runnable)
		{
			const string __id = "postOnNetwork.(Ljava/lang/Runnable;)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((runnable == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (runnable);
			}
		}

		/// <summary>
		/// A single table shared by every instance. It ties the Java class name to this managed
		/// type and caches the class and method IDs that every member above looks up by its
		/// name.signature key.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/solretec/core/handler/ConcurrentHandlerHolder", typeof (ConcurrentHandlerHolder));
	}
}
