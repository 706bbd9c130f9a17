/*
 * Exposes a Java activity class to managed code as a sealed Android Activity peer. Its JNI members
 * are resolved through one static XAPeerMembers keyed by the JNI class name. The threshold
 * properties report that Java class and managed type to the binding runtime. An instance either
 * wraps an existing Java reference or creates a new Java object through the no-argument
 * constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec']/class[@name='NotificationOpenedActivity']"
	[Register ("com/solretec/NotificationOpenedActivity", DoNotGenerateAcw=true)]
	public sealed class NotificationOpenedActivity : global::Android.App.Activity {
		/// <summary>
		/// Raw JNI class handle for other code in this assembly; it comes from the same cached peer
		/// type that ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/NotificationOpenedActivity", typeof (NotificationOpenedActivity));

		/// <summary>
		/// Used when a Java object already exists; transfer tells the base class whether this
		/// wrapper takes over the incoming reference.
		/// </summary>
		internal NotificationOpenedActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec']/class[@name='NotificationOpenedActivity']/constructor[@name='NotificationOpenedActivity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NotificationOpenedActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached, so creating a second Java
			// object here would orphan one of them.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// The handle must be set before FinishCreateInstance receives this, so these three
			// calls keep their order; TransferLocalRef hands the new local reference to the
			// wrapper.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

	}
}
