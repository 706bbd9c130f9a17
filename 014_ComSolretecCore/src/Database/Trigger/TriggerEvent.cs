/*
 * Exposes a Java enum with the constants DELETE, INSERT and UPDATE to C#, as a sealed managed peer
 * over the Java class com/solretec/core/database/trigger/TriggerEvent. Every member reaches Java
 * through the one static _members table. The constant properties read static fields, and ValueOf
 * and Values call static methods. Each returned JNI handle is wrapped into a managed peer, and
 * ownership of its local reference passes to the wrapping call. TriggerKey takes one of these
 * values, together with a TriggerType, when it is built.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Database.Trigger
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.database.trigger']/class[@name='TriggerEvent']"
	[global::Android.Runtime.Register ("com/solretec/core/database/trigger/TriggerEvent", DoNotGenerateAcw=true)]
	public sealed partial class TriggerEvent : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.core.database.trigger']/class[@name='TriggerEvent']/field[@name='DELETE']"
		[global::Android.Runtime.Register ("DELETE")]
		public static global::Com.Solretec.Core.Database.Trigger.TriggerEvent Delete {
			// The Java static field is read again on every access rather than cached. The id
			// string is the field name, a dot, then its JNI type descriptor, and it must match the
			// Java class exactly or the field lookup fails.
			get {
				// TransferLocalRef hands the local reference from the field read to GetObject,
				// which then releases it, so no DeleteLocalRef is needed here.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Database.Trigger.TriggerEvent>(_members.StaticFields.GetObjectValue ("DELETE.Lcom/solretec/core/database/trigger/TriggerEvent;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.core.database.trigger']/class[@name='TriggerEvent']/field[@name='INSERT']"
		[global::Android.Runtime.Register ("INSERT")]
		public static global::Com.Solretec.Core.Database.Trigger.TriggerEvent Insert {
			// Same pattern as Delete, reading the INSERT field.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Database.Trigger.TriggerEvent>(_members.StaticFields.GetObjectValue ("INSERT.Lcom/solretec/core/database/trigger/TriggerEvent;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.core.database.trigger']/class[@name='TriggerEvent']/field[@name='UPDATE']"
		[global::Android.Runtime.Register ("UPDATE")]
		public static global::Com.Solretec.Core.Database.Trigger.TriggerEvent Update {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Database.Trigger.TriggerEvent>(_members.StaticFields.GetObjectValue ("UPDATE.Lcom/solretec/core/database/trigger/TriggerEvent;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The JNI class handle of the Java enum, taken from _members; new hides the class_ref
		/// inherited from Java.Lang.Enum.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the base peer code this type's member table, so calls routed through the base
			// resolve against this Java class.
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
		/// Wraps an existing Java reference instead of creating a Java object. GetObject above and
		/// JNIEnv.GetArray in Values build instances through it, so this signature has to stay.
		/// </summary>
		internal TriggerEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once, when the type is initialised, from the JNI class name and the managed type.
		/// Every field read and method call in this class is addressed by id string through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solretec/core/database/trigger/TriggerEvent", typeof (TriggerEvent));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.database.trigger']/class[@name='TriggerEvent']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/solretec/core/database/trigger/TriggerEvent;", "")]
		public unsafe static global::Com.Solretec.Core.Database.Trigger.TriggerEvent ValueOf (string value)
		{
			// The managed string is copied into a new Java string whose local reference this
			// method owns. That is why the finally block deletes it, even when the call throws.
			var native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/solretec/core/database/trigger/TriggerEvent;";
				// One argument slot on the stack, matching the single String parameter in the
				// signature, filled with the Java string handle.
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// valueOf matches by Java constant name, so "UPDATE" yields the same constant as
				// the Update property. The result's local reference passes to GetObject.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Database.Trigger.TriggerEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.database.trigger']/class[@name='TriggerEvent']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/solretec/core/database/trigger/TriggerEvent;", "")]
		public unsafe static new global::Com.Solretec.Core.Database.Trigger.TriggerEvent[] Values ()
		{
			const string __id = "values.()[Lcom/solretec/core/database/trigger/TriggerEvent;";
			// A null argument pointer is passed because values takes no parameters.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray copies the Java array into a managed array, wrapping each element as a
			// TriggerEvent peer, and takes over the array's local reference.
			return (global::Com.Solretec.Core.Database.Trigger.TriggerEvent[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Solretec.Core.Database.Trigger.TriggerEvent));
		}

	}
}
