/*
 * Wraps the Java class com/solretec/mobileengage/service/NotificationMethod, which is built from
 * an int collapseId and a NotificationOperation and is the type NotificationData takes as its last
 * argument. The constructor and Copy marshal these two values in the same order through the static
 * _members table. CollapseId, Operation and the two ComponentN methods each make one no-argument
 * Java call per read.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

		namespace Com.Solretec.Mobileengage.Service {
	[global::Android.Runtime.Register ("com/solretec/mobileengage/service/NotificationMethod", DoNotGenerateAcw=true)]
	public sealed class NotificationMethod : global::Java.Lang.Object {
		/// <summary>
		/// Peer table for this class. Every "name.descriptor" key below is resolved through it and
		/// must match the Java side exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/service/NotificationMethod", typeof (NotificationMethod));

		internal static new IntPtr class_ref {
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

		/// <summary>
		/// Attaches a wrapper to a Java NotificationMethod that already exists; transfer says
		/// whether this wrapper takes over the reference.
		/// </summary>
		internal NotificationMethod (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(ILcom/solretec/mobileengage/service/NotificationOperation;)V", "")]
		public unsafe NotificationMethod (int collapseId, global::Com.Solretec.Mobileengage.Service.NotificationOperation? operation) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops when a handle is already set, so the Java object is not built a second time.
			if (Handle != IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (collapseId);
				// Slot order must match the descriptor, with the int first and then the operation.
				// A null operation becomes a zero handle.
				__args [1] = new global::Java.Interop.JniArgumentValue ((operation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) operation).Handle);
				// The new reference is bound to this wrapper between StartCreateInstance and
				// FinishCreateInstance, in the same order as in NotificationData.
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILcom/solretec/mobileengage/service/NotificationOperation;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILcom/solretec/mobileengage/service/NotificationOperation;)V", this, __args);
			} finally {
				// Only operation needs keeping alive, because collapseId is copied by value into
				// __args.
				GC.KeepAlive (operation);
			}
		}

				/// <summary>
				/// Read from Java with the Int32 variant on every access; nothing is cached here.
				/// </summary>
				public unsafe int CollapseId {
			[global::Android.Runtime.Register ("getCollapseId", "()I", "")]
			get {
				const string __id = "getCollapseId.()I";
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// GetObject takes over the returned reference and yields a wrapper for the Java
		/// NotificationOperation.
		/// </summary>
		public unsafe global::Com.Solretec.Mobileengage.Service.NotificationOperation? Operation {
			[global::Android.Runtime.Register ("getOperation", "()Lcom/solretec/mobileengage/service/NotificationOperation;", "")]
			get {
				const string __id = "getOperation.()Lcom/solretec/mobileengage/service/NotificationOperation;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.Service.NotificationOperation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Return types follow the constructor's order, int and then NotificationOperation. Which
		/// value each method returns is set by the Java class.
		/// </summary>
		[global::Android.Runtime.Register ("component1", "()I", "")]
		public unsafe int Component1 ()
		{
			const string __id = "component1.()I";
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			return __rm;
		}


		[global::Android.Runtime.Register ("component2", "()Lcom/solretec/mobileengage/service/NotificationOperation;", "")]
		public unsafe global::Com.Solretec.Mobileengage.Service.NotificationOperation? Component2 ()
		{
			const string __id = "component2.()Lcom/solretec/mobileengage/service/NotificationOperation;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.Service.NotificationOperation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}


		/// <summary>
		/// Same argument marshalling as the constructor, but the call runs on this existing Java
		/// object.
		/// </summary>
		[global::Android.Runtime.Register ("copy", "(ILcom/solretec/mobileengage/service/NotificationOperation;)Lcom/solretec/mobileengage/service/NotificationMethod;", "")]
		public unsafe global::Com.Solretec.Mobileengage.Service.NotificationMethod? Copy (int collapseId, global::Com.Solretec.Mobileengage.Service.NotificationOperation? operation)
		{
			const string __id = "copy.(ILcom/solretec/mobileengage/service/NotificationOperation;)Lcom/solretec/mobileengage/service/NotificationMethod;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (collapseId);
				__args [1] = new global::Java.Interop.JniArgumentValue ((operation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) operation).Handle);
				// The returned NotificationMethod reference is wrapped and owned by a new managed
				// object, separate from this wrapper.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.Service.NotificationMethod> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (operation);
			}
		}

	}
}
