/*
 * Mirrors the Java enum com/solretec/core/connection/ConnectionState through its constants
 * CONNECTED, CONNECTED_MOBILE_DATA and DISCONNECTED. Each constant property reads the Java static
 * field again on every access through _members and wraps the returned reference. ValueOf and
 * Values forward to the enum's static valueOf and values methods. The constructor is internal, so
 * code outside this assembly only gets instances that already exist on the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Connection
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.connection']/class[@name='ConnectionState']"
	[global::Android.Runtime.Register ("com/solretec/core/connection/ConnectionState", DoNotGenerateAcw=true)]
	public sealed class ConnectionState : global::Java.Lang.Enum {


		[Register ("CONNECTED")]
		public static global::Com.Solretec.Core.Connection.ConnectionState Connected {
			get {
				// The field key is the field name and its JNI type joined by a dot; the other two
				// constants use the same pattern.
				const string __id = "CONNECTED.Lcom/solretec/core/connection/ConnectionState;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the new local reference to the wrapper, which releases
				// it; the ! reflects that a Java enum constant field is not null.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Connection.ConnectionState> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}


		[Register ("CONNECTED_MOBILE_DATA")]
		public static global::Com.Solretec.Core.Connection.ConnectionState ConnectedMobileData {
			get {
				const string __id = "CONNECTED_MOBILE_DATA.Lcom/solretec/core/connection/ConnectionState;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Connection.ConnectionState> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}


		[Register ("DISCONNECTED")]
		public static global::Com.Solretec.Core.Connection.ConnectionState Disconnected {
			get {
				const string __id = "DISCONNECTED.Lcom/solretec/core/connection/ConnectionState;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Connection.ConnectionState> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		internal new static IntPtr class_ref {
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
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java enum object; because it is internal, code outside this assembly
		/// cannot make new ConnectionState values.
		/// </summary>
		internal ConnectionState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.connection']/class[@name='ConnectionState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/solretec/core/connection/ConnectionState;", "")]
		public static unsafe global::Com.Solretec.Core.Connection.ConnectionState ValueOf (string value)
		{
			// The managed string becomes a Java string local reference, which the finally block
			// deletes whether or not valueOf throws.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// Java's enum valueOf throws for a name that matches no constant:
				// ValueOf("CONNECTED") returns the Connected value, while a misspelt name raises
				// the Java exception instead of returning null.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/solretec/core/connection/ConnectionState;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Connection.ConnectionState> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.connection']/class[@name='ConnectionState']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/solretec/core/connection/ConnectionState;", "")]
		public static unsafe global::Com.Solretec.Core.Connection.ConnectionState[] Values ()
		{
			const string __id = "values.()[Lcom/solretec/core/connection/ConnectionState;";
			// values takes no arguments, so null stands for an empty argument list.
			global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// JNIEnv.GetArray converts the returned Java array into a managed ConnectionState
			// array and, with TransferLocalRef, releases the array reference it was given.
			return (global::Com.Solretec.Core.Connection.ConnectionState[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Solretec.Core.Connection.ConnectionState));
		}

		/// <summary>
		/// Looks up the class, static fields and static methods named above; every member in this
		/// file goes through this one table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/connection/ConnectionState", typeof (ConnectionState));
	}
}
