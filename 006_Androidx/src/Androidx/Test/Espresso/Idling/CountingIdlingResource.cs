/*
 * Managed peer for the Java class CountingIdlingResource. The constructors create the Java object
 * through the shared _members table, using the JNI constructor signature, and bind this wrapper to
 * it. Every other member only forwards to the Java method with the same name and signature through
 * _members.InstanceMethods, so any counting state is held on the Java side. Increment, Decrement
 * and IsIdleNow therefore see the same Java object whatever thread or wrapper calls them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Androidx.Test.Espresso.Idling
{
	[global::Android.Runtime.Register ("androidx/test/espresso/idling/CountingIdlingResource", DoNotGenerateAcw=true)]
	public sealed class CountingIdlingResource : global::Java.Lang.Object, global::Androidx.Test.Espresso.IIdlingResource {
		// Metadata.xml XPath constructor reference: path="/api/package[@name='androidx.test.espresso.idling']/class[@name='CountingIdlingResource']/constructor[@name='CountingIdlingResource' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe CountingIdlingResource (string resourceName) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already attached means the Java object exists, so no second
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// The Java copy of the name is a local reference, deleted in finally even if creation
			// throws.
			IntPtr native_resourceName = JNIEnv.NewString (resourceName);
			const string __id = "(Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_resourceName);
				// StartCreateInstance uses the constructor signature and this object's runtime
				// type, and returns the reference for the new Java object.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// Binding the handle before FinishCreateInstance ties this wrapper to the new Java
				// object, and TransferLocalRef hands the returned local reference over to it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_resourceName);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='androidx.test.espresso.idling']/class[@name='CountingIdlingResource']/constructor[@name='CountingIdlingResource' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(Ljava/lang/String;Z)V", "")]
		public unsafe CountingIdlingResource (string resourceName, bool debugCounting) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_resourceName = JNIEnv.NewString (resourceName);
			const string __id = "(Ljava/lang/String;Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_resourceName);
				// Sent as a JNI boolean, matching the Z in the signature.
				__args [1] = new JniArgumentValue (debugCounting);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_resourceName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.test.espresso.idling']/class[@name='CountingIdlingResource']/method[@name='isIdleNow' and count(parameter)=0]"
		public unsafe bool IsIdleNow {
			[global::Android.Runtime.Register ("isIdleNow", "()Z", "")]
			get {
				const string __id = "isIdleNow.()Z";
				// The Abstract form dispatches on the Java object's own class, so subclass
				// overrides on the Java side are honoured; null means no arguments.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.test.espresso.idling']/class[@name='CountingIdlingResource']/method[@name='getName' and count(parameter)=0]"
		public unsafe string Name {
			[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// The local string reference is taken over by GetString and released after
				// conversion.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.test.espresso.idling']/class[@name='CountingIdlingResource']/method[@name='decrement' and count(parameter)=0]"
		[global::Android.Runtime.Register ("decrement", "()V", "")]
		public unsafe void Decrement ()
		{
			const string __id = "decrement.()V";
			// Takes no arguments and returns nothing; balancing Increment and Decrement calls is
			// up to the callers.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.test.espresso.idling']/class[@name='CountingIdlingResource']/method[@name='dumpStateToLogs' and count(parameter)=0]"
		[global::Android.Runtime.Register ("dumpStateToLogs", "()V", "")]
		public unsafe void DumpStateToLogs ()
		{
			const string __id = "dumpStateToLogs.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.test.espresso.idling']/class[@name='CountingIdlingResource']/method[@name='increment' and count(parameter)=0]"
		[global::Android.Runtime.Register ("increment", "()V", "")]
		public unsafe void Increment ()
		{
			const string __id = "increment.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.test.espresso.idling']/class[@name='CountingIdlingResource']/method[@name='registerIdleTransitionCallback' and count(parameter)=1 and parameter[1][@type='androidx.test.espresso.IdlingResource.ResourceCallback']]"
		[global::Android.Runtime.Register ("registerIdleTransitionCallback", "(Landroidx/test/espresso/IdlingResource$ResourceCallback;)V", "")]
		public unsafe void RegisterIdleTransitionCallback (global::Androidx.Test.Espresso.IIdlingResourceResourceCallback? resourceCallback)
		{
			const string __id = "registerIdleTransitionCallback.(Landroidx/test/espresso/IdlingResource$ResourceCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback is sent as a null Java reference rather than failing the cast.
				__args [0] = new JniArgumentValue ((resourceCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resourceCallback).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Only the raw handle went to Java, so KeepAlive keeps the managed callback
				// reachable until the call has returned.
				global::System.GC.KeepAlive (resourceCallback);
			}
		}

		/// <summary>
		/// One table per class, keyed on the Java class name, shared by all instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/test/espresso/idling/CountingIdlingResource", typeof (CountingIdlingResource));

		/// <summary>
		/// Hides the base member and returns the class of CountingIdlingResource itself, not a
		/// per-instance class.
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
			// Fixed to the declared Java class, unlike the per-object class used by the interface
			// invokers.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference without creating a new object; transfer decides whether
		/// that reference is taken over or borrowed.
		/// </summary>
		internal CountingIdlingResource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
