/*
 * Managed peer for the Java class IdlingRegistry. Instance calls the static getInstance each time
 * it is read, and every other member forwards to the instance method with the same name and
 * signature through the shared _members table. Register and Unregister turn their params arrays
 * into temporary Java arrays, copy them back afterwards and free them; the Looper methods pass a
 * single handle. The collection properties return managed ICollection wrappers over the Java
 * collections.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Androidx.Test.Espresso {
	/// <java-name>androidx/test/espresso/IdlingRegistry</java-name>
	[global::Android.Runtime.Register ("androidx/test/espresso/IdlingRegistry", DoNotGenerateAcw=true)]
	public sealed class IdlingRegistry : global::Java.Lang.Object {
		/// <java-name>getInstance</java-name>
		public static unsafe global::Androidx.Test.Espresso.IdlingRegistry? Instance {
			[global::Android.Runtime.Register ("getInstance", "()Landroidx/test/espresso/IdlingRegistry;", "")]
			get {
				const string __id = "getInstance.()Landroidx/test/espresso/IdlingRegistry;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Nothing is cached here, so each read makes a new JNI call; the result is
				// nullable because getInstance may return null.
				return global::Java.Lang.Object.GetObject<global::Androidx.Test.Espresso.IdlingRegistry> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>getLoopers</java-name>
		public unsafe global::System.Collections.Generic.ICollection<global::Android.OS.Looper> Loopers {
			[global::Android.Runtime.Register ("getLoopers", "()Ljava/util/Collection;", "")]
			get {
				const string __id = "getLoopers.()Ljava/util/Collection;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// The returned java.util.Collection is wrapped, and the wrapper takes over the
				// local reference.
				return global::Android.Runtime.JavaCollection<global::Android.OS.Looper>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <java-name>getResources</java-name>
		public unsafe global::System.Collections.Generic.ICollection<global::Androidx.Test.Espresso.IIdlingResource> Resources {
			[global::Android.Runtime.Register ("getResources", "()Ljava/util/Collection;", "")]
			get {
				const string __id = "getResources.()Ljava/util/Collection;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaCollection<global::Androidx.Test.Espresso.IIdlingResource>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <java-name>register</java-name>
		[global::Android.Runtime.Register ("register", "([Landroidx/test/espresso/IdlingResource;)Z", "")]
		public unsafe bool Register (params global::Androidx.Test.Espresso.IIdlingResource[] idlingResources)
		{
			const string __id = "register.([Landroidx/test/espresso/IdlingResource;)Z";
			// Copies the managed elements into a new Java IdlingResource array, whose local
			// reference is released in finally.
			IntPtr native_idlingResources = global::Android.Runtime.JNIEnv.NewArray (idlingResources);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_idlingResources);
				// Returns the boolean that the Java register method gives back.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Copy-back and delete happen only when an array was passed, because an explicit
				// null leaves nothing to copy into.
				if (idlingResources is not null) {
					// Writes the Java array's contents back into the managed array before the
					// temporary Java array is freed.
					global::Android.Runtime.JNIEnv.CopyArray (native_idlingResources, idlingResources);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_idlingResources);
				}
				// Keeps the array, and through it each element's managed peer, reachable until the
				// Java call has finished.
				global::System.GC.KeepAlive (idlingResources);
			}
		}

		/// <java-name>registerLooperAsIdlingResource</java-name>
		[global::Android.Runtime.Register ("registerLooperAsIdlingResource", "(Landroid/os/Looper;)V", "")]
		public unsafe void RegisterLooperAsIdlingResource (global::Android.OS.Looper? looper)
		{
			const string __id = "registerLooperAsIdlingResource.(Landroid/os/Looper;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null looper is passed as a null Java reference.
				__args [0] = new JniArgumentValue ((looper == null) ? IntPtr.Zero : ((global::Java.Lang.Object) looper).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the looper's managed peer reachable while Java uses its raw handle.
				global::System.GC.KeepAlive (looper);
			}
		}

		/// <java-name>unregister</java-name>
		[global::Android.Runtime.Register ("unregister", "([Landroidx/test/espresso/IdlingResource;)Z", "")]
		public unsafe bool Unregister (params global::Androidx.Test.Espresso.IIdlingResource[] idlingResources)
		{
			const string __id = "unregister.([Landroidx/test/espresso/IdlingResource;)Z";
			// Marshals the params array exactly as Register does.
			IntPtr native_idlingResources = global::Android.Runtime.JNIEnv.NewArray (idlingResources);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_idlingResources);
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				if (idlingResources is not null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_idlingResources, idlingResources);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_idlingResources);
				}
				global::System.GC.KeepAlive (idlingResources);
			}
		}

		/// <java-name>unregisterLooperAsIdlingResource</java-name>
		[global::Android.Runtime.Register ("unregisterLooperAsIdlingResource", "(Landroid/os/Looper;)Z", "")]
		public unsafe bool UnregisterLooperAsIdlingResource (global::Android.OS.Looper? looper)
		{
			const string __id = "unregisterLooperAsIdlingResource.(Landroid/os/Looper;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((looper == null) ? IntPtr.Zero : ((global::Java.Lang.Object) looper).Handle);
				// Unlike RegisterLooperAsIdlingResource, this method returns the Java boolean
				// result.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (looper);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/test/espresso/IdlingRegistry", typeof (IdlingRegistry));

		/// <summary>
		/// Static and hides the base member; it returns the IdlingRegistry class reference from
		/// _members.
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
		/// Wraps an existing Java reference; transfer decides whether ownership of it moves to this
		/// wrapper.
		/// </summary>
		internal IdlingRegistry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
