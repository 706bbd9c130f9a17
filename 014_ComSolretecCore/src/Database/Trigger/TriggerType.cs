/*
 * Exposes the Java enum com/solretec/core/database/trigger/TriggerType, with constants AFTER and
 * BEFORE, as a sealed C# peer. The two properties fetch the static fields, and ValueOf and Values
 * call the enum's static methods. Every result handle is wrapped, with its local reference passed
 * to the wrapping call. All access is routed by id string through the static _members table, which
 * is built once from the Java class name. TriggerKey receives one of these values in its
 * constructor and returns it from its TriggerType property.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Database.Trigger
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.database.trigger']/class[@name='TriggerType']"
	[global::Android.Runtime.Register ("com/solretec/core/database/trigger/TriggerType", DoNotGenerateAcw=true)]
	public sealed partial class TriggerType : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.core.database.trigger']/class[@name='TriggerType']/field[@name='AFTER']"
		[global::Android.Runtime.Register ("AFTER")]
		public static global::Com.Solretec.Core.Database.Trigger.TriggerType After {
			// Each access reads the AFTER static field afresh. The id is the field name followed
			// by its JNI type descriptor.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Database.Trigger.TriggerType>(_members.StaticFields.GetObjectValue ("AFTER.Lcom/solretec/core/database/trigger/TriggerType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.core.database.trigger']/class[@name='TriggerType']/field[@name='BEFORE']"
		[global::Android.Runtime.Register ("BEFORE")]
		public static global::Com.Solretec.Core.Database.Trigger.TriggerType Before {
			get {
				// The same read for BEFORE; GetObject takes over the local reference, so nothing
				// is deleted here.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Database.Trigger.TriggerType>(_members.StaticFields.GetObjectValue ("BEFORE.Lcom/solretec/core/database/trigger/TriggerType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// new hides the inherited class_ref, returning this enum's JNI class handle instead.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared member table to the base peer code, so calls it routes resolve
			// against this Java class.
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
		/// Called by the runtime when wrapping a handle, as GetObject and GetArray do below. It
		/// adopts the reference as the transfer flag directs.
		/// </summary>
		internal TriggerType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Static and readonly: there is one table for the type, and every member here uses it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solretec/core/database/trigger/TriggerType", typeof (TriggerType));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.database.trigger']/class[@name='TriggerType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/solretec/core/database/trigger/TriggerType;", "")]
		public unsafe static global::Com.Solretec.Core.Database.Trigger.TriggerType ValueOf (string value)
		{
			// The Java string holding the name is owned here and deleted in finally, including
			// when valueOf throws.
			var native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/solretec/core/database/trigger/TriggerType;";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
				// Static call of valueOf with the name; for example, "BEFORE" returns the same
				// constant as the Before property.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Database.Trigger.TriggerType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.database.trigger']/class[@name='TriggerType']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/solretec/core/database/trigger/TriggerType;", "")]
		public unsafe static new global::Com.Solretec.Core.Database.Trigger.TriggerType[] Values ()
		{
			const string __id = "values.()[Lcom/solretec/core/database/trigger/TriggerType;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// The Java array is copied into a managed TriggerType array, one peer per element, and
			// GetArray releases its local reference.
			return (global::Com.Solretec.Core.Database.Trigger.TriggerType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Solretec.Core.Database.Trigger.TriggerType));
		}

	}
}
