/*
 * Wraps the Java DeepLink class, which this type declares as an implementation of IDeepLinkApi,
 * and lets C# either wrap an existing Java object or create a new one. Both public constructors
 * follow the same three steps through _members: start creation for the matching JNI constructor
 * signature, adopt the new local reference with SetHandle, then finish creation. The second
 * constructor also passes a boolean argument to the Java constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Deeplink {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.deeplink']/class[@name='DeepLink']"
	[global::Android.Runtime.Register ("com/solretec/deeplink/DeepLink", DoNotGenerateAcw=true)]
	public sealed partial class DeepLink : global::Java.Lang.Object, global::Com.Solretec.Deeplink.IDeepLinkApi {
		/// <summary>
		/// Lookup table for the Java class; both constructors use its InstanceMethods to create
		/// objects.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/deeplink/DeepLink", typeof (DeepLink));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference without creating a new Java object.
		/// </summary>
		internal DeepLink (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.deeplink']/class[@name='DeepLink']/constructor[@name='DeepLink' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DeepLink () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so a handle that is already set means a Java
			// object already exists; creating another one here would leave two Java objects for
			// one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// GetType() tells the creation step which managed type the new Java object belongs to.
			var __result = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The handle must be set before FinishCreateInstance runs, because that step works on
			// this wrapper's Java object.
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.deeplink']/class[@name='DeepLink']/constructor[@name='DeepLink' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register (".ctor", "(Z)V", "")]
		public unsafe DeepLink (bool loggingInstance) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// One slot holds the single boolean argument; stackalloc keeps it on the stack, which
			// is why the constructor is marked unsafe.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (loggingInstance);
			var __result = _members.InstanceMethods.StartCreateInstance ("(Z)V", GetType (), __args);
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			// Same signature and argument array as the start step, so both halves of creation
			// refer to the (Z)V constructor.
			_members.InstanceMethods.FinishCreateInstance ("(Z)V", this, __args);
		}

	}
}
