/*
 * Wraps a Java class as a .NET peer object that also implements IClientServiceApi. One static
 * JniPeerMembers instance, keyed by the Java class name, supplies the class handle and the
 * constructor lookups used by every member. The public constructors create a new Java object
 * through JNI and bind its handle to this wrapper. The IntPtr constructor wraps an existing Java
 * reference instead.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Clientservice {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.clientservice']/class[@name='ClientService']"
	[global::Android.Runtime.Register ("com/solretec/clientservice/ClientService", DoNotGenerateAcw=true)]
	public sealed partial class ClientService : global::Java.Lang.Object, global::Com.Solretec.Clientservice.IClientServiceApi {
		/// <summary>
		/// Static and shared by every instance; the class handle and type properties below all read
		/// from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/clientservice/ClientService", typeof (ClientService));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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
		/// Wraps an existing Java object; transfer decides whether this wrapper takes ownership of
		/// the reference.
		/// </summary>
		internal ClientService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.clientservice']/class[@name='ClientService']/constructor[@name='ClientService' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ClientService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Start returns a local reference to the new object, SetHandle makes this wrapper own
			// it, and Finish completes construction with the same signature.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.clientservice']/class[@name='ClientService']/constructor[@name='ClientService' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(Z)V", "")]
		public unsafe ClientService (bool loggingInstance) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// One argument slot holds the bool, matching "(Z)V", where Z is the JNI code for
			// boolean.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (loggingInstance);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Z)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Z)V", this, __args);
		}

	}
}
