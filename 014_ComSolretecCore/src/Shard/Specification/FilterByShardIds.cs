/*
 * Managed peer for the Java specification FilterByShardIds, an AbstractSqlSpecification built from
 * a list of ShardModel objects. The public constructor creates the matching Java object through
 * JNI and _members.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Shard.Specification
{
	[global::Android.Runtime.Register ("com/solretec/core/shard/specification/FilterByShardIds", DoNotGenerateAcw=true)]
	public class FilterByShardIds : global::Com.Solretec.Core.Database.Repository.AbstractSqlSpecification {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance instead of creating one.
		/// </summary>
		protected FilterByShardIds (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.core.shard.specification']/class[@name='FilterByShardIds']/constructor[@name='FilterByShardIds' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;ShardModel&gt;']]"
		[Register (".ctor", "(Ljava/util/List;)V", "")]
		public unsafe FilterByShardIds (global::System.Collections.Generic.IList<ShardModel> shardModels) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means this peer is already bound to a Java object, so no second
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// Converts the managed list into a Java list and returns a local reference that this
			// method owns.
			IntPtr native_shardModels = global::Android.Runtime.JavaList<ShardModel>.ToLocalJniHandle (shardModels);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_shardModels);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;)V", this, __args);
			} finally {
				// The local list reference is needed only for the constructor call and is freed
				// even if creation throws; KeepAlive keeps shardModels reachable until the call is
				// over.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_shardModels);
				global::System.GC.KeepAlive (shardModels);
			}
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/shard/specification/FilterByShardIds", typeof (FilterByShardIds));

	}
}
