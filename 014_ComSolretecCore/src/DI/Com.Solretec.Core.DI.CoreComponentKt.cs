/*
 * Static .NET entry points to the Java CoreComponentKt class. Core returns a CoreComponent as
 * ICoreComponent, IsCoreComponentSetup returns Java's boolean, SetupCoreComponent passes one
 * component in, and TearDownCoreComponent takes nothing. Each call goes straight to a Java static
 * method through _members.StaticMethods, and nothing is cached here, so all state lives on the
 * Java side. This code checks no order between setup, Core and teardown; whatever Java does for an
 * out-of-order call reaches the caller unchanged.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.DI {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.di']/class[@name='CoreComponentKt']"
	[Register ("com/solretec/core/di/CoreComponentKt", DoNotGenerateAcw=true)]
	public sealed class CoreComponentKt : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/di/CoreComponentKt", typeof (CoreComponentKt));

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
		/// Internal wrapping constructor; every useful member is static, so callers need no
		/// instance.
		/// </summary>
		internal CoreComponentKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.di']/class[@name='CoreComponentKt']/method[@name='core' and count(parameter)=0]"
		[Register ("core", "()Lcom/solretec/core/di/CoreComponent;", "")]
		public static unsafe global::Com.Solretec.Core.DI.ICoreComponent Core ()
		{
			const string __id = "core.()Lcom/solretec/core/di/CoreComponent;";
			try {
				// Static call with no arguments. The returned local reference is handed to the
				// wrapper, which takes ownership of it.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.DI.ICoreComponent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		public static unsafe bool IsCoreComponentSetup {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.di']/class[@name='CoreComponentKt']/method[@name='isCoreComponentSetup' and count(parameter)=0]"
			[Register ("isCoreComponentSetup", "()Z", "")]
			get {
				const string __id = "isCoreComponentSetup.()Z";
				try {
					// Not cached; each read is a new JNI call, so it reflects Java's state at that
					// moment.
					return _members.StaticMethods.InvokeBooleanMethod (__id, null);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.di']/class[@name='CoreComponentKt']/method[@name='setupCoreComponent' and count(parameter)=1 and parameter[1][@type='com.solretec.core.di.CoreComponent']]"
		[Register ("setupCoreComponent", "(Lcom/solretec/core/di/CoreComponent;)V", "")]
		public static unsafe void SetupCoreComponent (global::Com.Solretec.Core.DI.ICoreComponent? coreComponent)
		{
			const string __id = "setupCoreComponent.(Lcom/solretec/core/di/CoreComponent;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null component is sent as IntPtr.Zero. A non-null one must derive from
				// Java.Lang.Object, or the cast throws before the call.
				__args [0] = new JniArgumentValue ((coreComponent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) coreComponent).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps the component's wrapper alive until the Java call has returned, since Java
				// was given only its raw handle.
				GC.KeepAlive (coreComponent);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.di']/class[@name='CoreComponentKt']/method[@name='tearDownCoreComponent' and count(parameter)=0]"
		[Register ("tearDownCoreComponent", "()V", "")]
		public static unsafe void TearDownCoreComponent ()
		{
			const string __id = "tearDownCoreComponent.()V";
			try {
				// Void static call with a null argument array, since the Java method takes no
				// parameters.
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

	}
}
