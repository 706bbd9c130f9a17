/*
 * Wraps a Java object that pairs a table name with a TriggerType and a TriggerEvent, as a sealed
 * managed peer over com/solretec/core/database/trigger/TriggerKey. The public constructor creates
 * the Java object through JNI, converting the string and passing the two enum peers by handle. The
 * three properties then read each value back by calling the Java getters. All JNI access goes
 * through the static _members table, and no value is held in managed fields, so every property
 * read crosses into Java.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Database.Trigger
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.database.trigger']/class[@name='TriggerKey']"
	[global::Android.Runtime.Register ("com/solretec/core/database/trigger/TriggerKey", DoNotGenerateAcw=true)]
	public sealed partial class TriggerKey : global::Java.Lang.Object {
		/// <summary>
		/// The JNI class handle for the Java class; it is the same handle ThresholdClass returns
		/// below.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java TriggerKey it already holds. Unlike the public
		/// constructor, it does not create a new Java object.
		/// </summary>
		internal TriggerKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once per type. The id strings in the constructor and getters are resolved
		/// against the Java class named here.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solretec/core/database/trigger/TriggerKey", typeof (TriggerKey));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.core.database.trigger']/class[@name='TriggerKey']/constructor[@name='TriggerKey' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.solretec.core.database.trigger.TriggerType'] and parameter[3][@type='com.solretec.core.database.trigger.TriggerEvent']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Lcom/solretec/core/database/trigger/TriggerType;Lcom/solretec/core/database/trigger/TriggerEvent;)V", "")]
		public unsafe TriggerKey (string tableName, global::Com.Solretec.Core.Database.Trigger.TriggerType triggerType, global::Com.Solretec.Core.Database.Trigger.TriggerEvent triggerEvent) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call starts this peer with no Java object. If a handle is already attached,
			// the method returns without creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			// The table name becomes a Java string local reference, which is deleted in finally
			// once construction is done or has failed.
			var native_tableName = global::Android.Runtime.JNIEnv.NewString (tableName);
			try {
				const string __id = "(Ljava/lang/String;Lcom/solretec/core/database/trigger/TriggerType;Lcom/solretec/core/database/trigger/TriggerEvent;)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_tableName);
				// A null triggerType or triggerEvent is passed as a zero handle, so Java receives
				// null.
				__args [1] = new global::Java.Interop.JniArgumentValue ((triggerType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) triggerType).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue ((triggerEvent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) triggerEvent).Handle);
				// StartCreateInstance produces the Java object for the runtime type of this.
				// SetHandle then attaches it to this peer, taking over the local reference.
				// FinishCreateInstance completes construction with the same id and arguments, and
				// these three steps must stay in this order.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Only raw handles went into __args, so these calls keep the two enum peers, and
				// with them their Java references, alive until the JNI call has returned.
				GC.KeepAlive (triggerType);
				GC.KeepAlive (triggerEvent);
				JNIEnv.DeleteLocalRef (native_tableName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.database.trigger']/class[@name='TriggerKey']/method[@name='getTableName' and count(parameter)=0]"
		public unsafe string TableName {
			[global::Android.Runtime.Register ("getTableName", "()Ljava/lang/String;", "")]
			get {
				// Each read calls getTableName on the Java object; nothing is cached on the
				// managed side.
				const string __id = "getTableName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a managed string and, through
				// TransferLocalRef, releases the returned local reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.database.trigger']/class[@name='TriggerKey']/method[@name='getTriggerEvent' and count(parameter)=0]"
		public unsafe global::Com.Solretec.Core.Database.Trigger.TriggerEvent TriggerEvent {
			// Types are written fully qualified because this property, named TriggerEvent, would
			// otherwise hide the TriggerEvent type inside the class.
			[Register ("getTriggerEvent", "()Lcom/solretec/core/database/trigger/TriggerEvent;", "")]
			get {
				const string __id = "getTriggerEvent.()Lcom/solretec/core/database/trigger/TriggerEvent;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Each read makes a fresh JNI call, and the returned enum reference is handed to
				// GetObject to wrap as a TriggerEvent peer.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Database.Trigger.TriggerEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.database.trigger']/class[@name='TriggerKey']/method[@name='getTriggerType' and count(parameter)=0]"
		public unsafe global::Com.Solretec.Core.Database.Trigger.TriggerType TriggerType {
			[Register ("getTriggerType", "()Lcom/solretec/core/database/trigger/TriggerType;", "")]
			get {
				// Same as the TriggerEvent property, but it calls getTriggerType and wraps the
				// result as a TriggerType.
				const string __id = "getTriggerType.()Lcom/solretec/core/database/trigger/TriggerType;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Database.Trigger.TriggerType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
