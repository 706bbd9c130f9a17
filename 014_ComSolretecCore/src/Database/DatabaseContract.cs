/*
 * Exposes the local database schema names as C# constants and forwards static field reads and
 * method calls to the matching Java class over JNI. The constants are plain C# strings, and their
 * Register attributes tie each one to its Java field name. The Instance and Migration properties
 * read the Java static fields again on every access and wrap what comes back. The methods invoke
 * Java instance methods through the shared _members table, using keys that combine the method name
 * with its JNI signature. Because the constructor is internal, callers get an object through
 * Instance.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Net;
using Java.Interop;
using Java.Lang.Reflect;
using Java.Util;

namespace Com.Solretec.Core.Database {
	/// <summary>
	/// <para>Describes the local Database schema along with migration instructions.</para>
	/// </summary>
	/// <java-name>
	/// com/solretec/core/database/DatabaseContract
	/// </java-name>
	[global::Android.Runtime.Register ("com/solretec/core/database/DatabaseContract", DoNotGenerateAcw=true)]
	public sealed class DatabaseContract : global::Java.Lang.Object {
		/// <java-name>
		/// BUTTON_CLICKED_COLUMN_NAME_BUTTON_ID
		/// </java-name>
		[global::Android.Runtime.Register ("BUTTON_CLICKED_COLUMN_NAME_BUTTON_ID")]
		public const string ButtonClickedColumnNameButtonId = (string) "button_id";

		/// <java-name>
		/// BUTTON_CLICKED_COLUMN_NAME_CAMPAIGN_ID
		/// </java-name>
		[global::Android.Runtime.Register ("BUTTON_CLICKED_COLUMN_NAME_CAMPAIGN_ID")]
		public const string ButtonClickedColumnNameCampaignId = (string) "campaign_id";

		/// <java-name>
		/// BUTTON_CLICKED_COLUMN_NAME_TIMESTAMP
		/// </java-name>
		[global::Android.Runtime.Register ("BUTTON_CLICKED_COLUMN_NAME_TIMESTAMP")]
		public const string ButtonClickedColumnNameTimestamp = (string) "timestamp";

		/// <java-name>
		/// BUTTON_CLICKED_TABLE_NAME
		/// </java-name>
		[global::Android.Runtime.Register ("BUTTON_CLICKED_TABLE_NAME")]
		public const string ButtonClickedTableName = (string) "button_clicked";

		/// <java-name>
		/// DISPLAYED_IAM_COLUMN_NAME_CAMPAIGN_ID
		/// </java-name>
		[global::Android.Runtime.Register ("DISPLAYED_IAM_COLUMN_NAME_CAMPAIGN_ID")]
		public const string DisplayedIamColumnNameCampaignId = (string) "campaign_id";

		/// <java-name>
		/// DISPLAYED_IAM_COLUMN_NAME_TIMESTAMP
		/// </java-name>
		[global::Android.Runtime.Register ("DISPLAYED_IAM_COLUMN_NAME_TIMESTAMP")]
		public const string DisplayedIamColumnNameTimestamp = (string) "timestamp";

		/// <java-name>
		/// DISPLAYED_IAM_TABLE_NAME
		/// </java-name>
		[global::Android.Runtime.Register ("DISPLAYED_IAM_TABLE_NAME")]
		public const string DisplayedIamTableName = (string) "displayed_iam";

		/// <java-name>
		/// HARDWARE_IDENTIFICATION_COLUMN_NAME_ENCRYPTED_HARDWARE_ID
		/// </java-name>
		[global::Android.Runtime.Register ("HARDWARE_IDENTIFICATION_COLUMN_NAME_ENCRYPTED_HARDWARE_ID")]
		public const string HardwareIdentificationColumnNameEncryptedHardwareId = (string) "encrypted_hardware_id";

		/// <java-name>
		/// HARDWARE_IDENTIFICATION_COLUMN_NAME_HARDWARE_ID
		/// </java-name>
		[global::Android.Runtime.Register ("HARDWARE_IDENTIFICATION_COLUMN_NAME_HARDWARE_ID")]
		public const string HardwareIdentificationColumnNameHardwareId = (string) "hardware_id";

		/// <java-name>
		/// HARDWARE_IDENTIFICATION_COLUMN_NAME_IV
		/// </java-name>
		[global::Android.Runtime.Register ("HARDWARE_IDENTIFICATION_COLUMN_NAME_IV")]
		public const string HardwareIdentificationColumnNameIv = (string) "iv";

		/// <java-name>
		/// HARDWARE_IDENTIFICATION_COLUMN_NAME_SALT
		/// </java-name>
		[global::Android.Runtime.Register ("HARDWARE_IDENTIFICATION_COLUMN_NAME_SALT")]
		public const string HardwareIdentificationColumnNameSalt = (string) "salt";

		/// <java-name>
		/// HARDWARE_IDENTIFICATION_TABLE_NAME
		/// </java-name>
		[global::Android.Runtime.Register ("HARDWARE_IDENTIFICATION_TABLE_NAME")]
		public const string HardwareIdentificationTableName = (string) "hardware_identification";

		/// <java-name>
		/// REQUEST_COLUMN_NAME_HEADERS
		/// </java-name>
		[global::Android.Runtime.Register ("REQUEST_COLUMN_NAME_HEADERS")]
		public const string RequestColumnNameHeaders = (string) "headers";

		/// <java-name>
		/// REQUEST_COLUMN_NAME_METHOD
		/// </java-name>
		[global::Android.Runtime.Register ("REQUEST_COLUMN_NAME_METHOD")]
		public const string RequestColumnNameMethod = (string) "method";

		/// <java-name>
		/// REQUEST_COLUMN_NAME_PAYLOAD
		/// </java-name>
		[global::Android.Runtime.Register ("REQUEST_COLUMN_NAME_PAYLOAD")]
		public const string RequestColumnNamePayload = (string) "payload";

		/// <java-name>
		/// REQUEST_COLUMN_NAME_REQUEST_ID
		/// </java-name>
		[global::Android.Runtime.Register ("REQUEST_COLUMN_NAME_REQUEST_ID")]
		public const string RequestColumnNameRequestId = (string) "request_id";

		/// <java-name>
		/// REQUEST_COLUMN_NAME_TIMESTAMP
		/// </java-name>
		[global::Android.Runtime.Register ("REQUEST_COLUMN_NAME_TIMESTAMP")]
		public const string RequestColumnNameTimestamp = (string) "timestamp";

		/// <java-name>
		/// REQUEST_COLUMN_NAME_TTL
		/// </java-name>
		[global::Android.Runtime.Register ("REQUEST_COLUMN_NAME_TTL")]
		public const string RequestColumnNameTtl = (string) "ttl";

		/// <java-name>
		/// REQUEST_COLUMN_NAME_URL
		/// </java-name>
		[global::Android.Runtime.Register ("REQUEST_COLUMN_NAME_URL")]
		public const string RequestColumnNameUrl = (string) "url";

		/// <java-name>
		/// REQUEST_TABLE_NAME
		/// </java-name>
		[global::Android.Runtime.Register ("REQUEST_TABLE_NAME")]
		public const string RequestTableName = (string) "request";

		/// <java-name>
		/// SHARD_COLUMN_DATA
		/// </java-name>
		[global::Android.Runtime.Register ("SHARD_COLUMN_DATA")]
		public const string ShardColumnData = (string) "data";

		/// <java-name>
		/// SHARD_COLUMN_ID
		/// </java-name>
		[global::Android.Runtime.Register ("SHARD_COLUMN_ID")]
		public const string ShardColumnId = (string) "shard_id";

		/// <java-name>
		/// SHARD_COLUMN_TIMESTAMP
		/// </java-name>
		[global::Android.Runtime.Register ("SHARD_COLUMN_TIMESTAMP")]
		public const string ShardColumnTimestamp = (string) "timestamp";

		/// <java-name>
		/// SHARD_COLUMN_TTL
		/// </java-name>
		[global::Android.Runtime.Register ("SHARD_COLUMN_TTL")]
		public const string ShardColumnTtl = (string) "ttl";

		/// <java-name>
		/// SHARD_COLUMN_TYPE
		/// </java-name>
		[global::Android.Runtime.Register ("SHARD_COLUMN_TYPE")]
		public const string ShardColumnType = (string) "type";

		/// <java-name>
		/// SHARD_TABLE_NAME
		/// </java-name>
		[global::Android.Runtime.Register ("SHARD_TABLE_NAME")]
		public const string ShardTableName = (string) "shard";

		/// <java-name>
		/// INSTANCE
		/// </java-name>
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Solretec.Core.Database.DatabaseContract Instance { get {
				// The key is the Java field name, a dot, and its JNI type descriptor. The "L...;"
				// form names an object of this same class, so the lookup fails at runtime if the
				// Java field's name or type ever changes.
				const string __id = "INSTANCE.Lcom/solretec/core/database/DatabaseContract;";
				// The value is not cached here, so each access to Instance performs a fresh static
				// field read across JNI and gets back a local reference.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference to the wrapper, which takes ownership
				// of it. The caller must not delete the reference itself.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Database.DatabaseContract> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} }

		/// <java-name>
		/// MIGRATION
		/// </java-name>
		[global::Android.Runtime.Register ("MIGRATION")]
		public static global::System.Collections.Generic.IList<string[]> Migration { get {
				// "[[Ljava/lang/String;" is the JNI descriptor for a String[][]. That is why the
				// property exposes a list of string arrays rather than a flat list.
				const string __id = "MIGRATION.[[Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The outer Java array becomes the returned list, and each element surfaces as a
				// managed string[]. Ownership of the local reference moves to the wrapper, as it
				// does for Instance.
				return global::Android.Runtime.JavaArray<string[]>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} }

		/// <summary>
		/// Gives other binding code the JNI class handle held by _members. The "new" modifier hides
		/// the base member of the same name, so each bound type reports its own class.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared static member table so that Java.Lang.Object machinery resolves
		/// fields and methods against this Java class, not a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's Java class handle to the base class, taken from the same _members
		/// table as class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type registered with _members, which is DatabaseContract.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer argument says whether the wrapper
		/// takes ownership of the reference, and callers obtain instances through Instance or
		/// GetObject rather than by creating one here.
		/// </summary>
		internal DatabaseContract (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once per type, keyed by the Java class path. Every field and method lookup in
		/// this class goes through it, so the path must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/database/DatabaseContract", typeof (DatabaseContract));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.database']/class[@name='DatabaseContract']/method[@name='getHardwareIdProviderUri' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getHardwareIdProviderUri", "(Ljava/lang/String;)Landroid/net/Uri;", "")]
		public unsafe global::Android.Net.Uri? GetHardwareIdProviderUri (string? authority)
		{
			// Creates a Java string as a local reference. It has to be released in the finally
			// block below whether or not the call succeeds.
			IntPtr native_authority = JNIEnv.NewString (authority);
			try {
				// The method takes one argument, so one stack-allocated slot is enough. That
				// pointer use is why the method is marked unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_authority);
				// The nonvirtual invoke calls this class's own Java implementation directly. The
				// key's signature, a String parameter returning an android.net.Uri, must match the
				// Java method exactly.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getHardwareIdProviderUri.(Ljava/lang/String;)Landroid/net/Uri;", this, __args);
				// The returned local reference is wrapped as an Android Uri and owned by the
				// wrapper. The declared return type is nullable.
				return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws, so the temporary Java string is always
				// released. JNI local references are limited within a native frame.
				JNIEnv.DeleteLocalRef (native_authority);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.database']/class[@name='DatabaseContract']/method[@name='getUPGRADE_TO_1' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getUPGRADE_TO_1", "()[Ljava/lang/String;", "")]
		public unsafe string[] GetUPGRADE_TO_1 ()
		{
			// The method takes no arguments, so null is passed. GetArray converts the returned
			// Java String[] into a managed string[] using typeof(string) as the element type, and
			// TransferLocalRef releases the Java array reference afterward.
			return (string[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getUPGRADE_TO_1.()[Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.database']/class[@name='DatabaseContract']/method[@name='getUPGRADE_TO_2' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getUPGRADE_TO_2", "()[Ljava/lang/String;", "")]
		public unsafe string[] GetUPGRADE_TO_2 ()
		{
			// Uses the same pattern as GetUPGRADE_TO_1; only the method key differs. Renaming the
			// Java method means updating both the Register attribute and this key string.
			return (string[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getUPGRADE_TO_2.()[Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.database']/class[@name='DatabaseContract']/method[@name='getUPGRADE_TO_3' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getUPGRADE_TO_3", "()[Ljava/lang/String;", "")]
		public unsafe string[] GetUPGRADE_TO_3 ()
		{
			// Works the same way as the other upgrade getters; the key selects getUPGRADE_TO_3
			// with a String[] return type.
			return (string[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getUPGRADE_TO_3.()[Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.database']/class[@name='DatabaseContract']/method[@name='getUPGRADE_TO_4' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getUPGRADE_TO_4", "()[Ljava/lang/String;", "")]
		public unsafe string[] GetUPGRADE_TO_4 ()
		{
			// Works the same way; the key must stay in step with the Register attribute above.
			return (string[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getUPGRADE_TO_4.()[Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.database']/class[@name='DatabaseContract']/method[@name='getUPGRADE_TO_5' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getUPGRADE_TO_5", "()[Ljava/lang/String;", "")]
		public unsafe string[] GetUPGRADE_TO_5 ()
		{
			// Works the same way as the four getters above; only the key string changes.
			return (string[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getUPGRADE_TO_5.()[Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

	}
}
