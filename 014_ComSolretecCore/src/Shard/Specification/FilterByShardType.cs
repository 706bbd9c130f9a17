/*
 * Managed peer for the Java specification FilterByShardType, another AbstractSqlSpecification,
 * built from a single type string. It also carries two of the Java class's strings, log_% and
 * predict_%, as C# constants, so reading them makes no JNI call. The constructor turns the managed
 * string into a Java string and creates the Java object through _members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Shard.Specification
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.shard.specification']/class[@name='FilterByShardType']"
	[global::Android.Runtime.Register ("com/solretec/core/shard/specification/FilterByShardType", DoNotGenerateAcw=true)]
	public class FilterByShardType : global::Com.Solretec.Core.Database.Repository.AbstractSqlSpecification {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.core.shard.specification']/class[@name='FilterByShardType']/field[@name='SHARD_TYPE_LOG']"
		[Register ("SHARD_TYPE_LOG")]
		public const string ShardTypeLog = "log_%";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.core.shard.specification']/class[@name='FilterByShardType']/field[@name='SHARD_TYPE_PREDICT']"
		[Register ("SHARD_TYPE_PREDICT")]
		public const string ShardTypePredict = "predict_%";

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle and managed type this binding stands for, both taken from _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java FilterByShardType already exists and only a managed peer is needed.
		/// </summary>
		protected FilterByShardType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.core.shard.specification']/class[@name='FilterByShardType']/constructor[@name='FilterByShardType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe FilterByShardType (string type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the peer is already bound to a Java object.
			if (Handle != IntPtr.Zero)
				return;

			// NewString returns a local reference to a new Java string holding type; it must be
			// deleted once the constructor call is done.
			IntPtr native_type = JNIEnv.NewString (type);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_type);
				// StartCreateInstance allocates the Java object for the runtime type, SetHandle
				// takes ownership of its local reference, and FinishCreateInstance runs the
				// (String) constructor with the same argument.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees the Java string's local reference whether or not creation succeeded.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_type);
			}
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/shard/specification/FilterByShardType", typeof (FilterByShardType));

	}
}
