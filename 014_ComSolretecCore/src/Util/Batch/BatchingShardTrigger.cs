/*
 * Exposes a Java class to C# as a managed peer, so that C# code can create and run it while the
 * behavior itself lives on the Java side. The constructor hands eight collaborator objects across
 * JNI to the Java constructor, and Run forwards to the Java run method through the same per-type
 * member cache. The nested RequestStrategy type mirrors a Java enum with two constants, plus its
 * valueOf and values lookups. Each type keeps a static _members object that resolves its JNI class
 * and caches member ids, and every call here goes through it.
 */
using Android.Runtime;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Java.Interop;

namespace Com.Solretec.Core.Util.Batch {

	/// <summary>
	/// DoNotGenerateAcw tells the Android build to produce no Java callable wrapper, because the
	/// Java class already exists and this type only wraps it.
	/// </summary>
	[Register ("com/solretec/core/util/batch/BatchingShardTrigger", DoNotGenerateAcw=true)]
	public sealed class BatchingShardTrigger : global::Java.Lang.Object, global::Java.Lang.IRunnable {
		/// <summary>
		/// Gives other code the JNI class handle, taken from the cached peer type in _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>
		/// Returning this type's own _members makes member lookups made through the base
		/// Java.Lang.Object resolve against this Java class.
		/// </summary>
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
		/// Used when the runtime wraps a Java instance that already exists; transfer says whether
		/// this wrapper adopts the incoming reference.
		/// </summary>
		internal BatchingShardTrigger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Created once per type; it holds the Java class name and caches method and field ids by
		/// their string keys.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solretec/core/util/batch/BatchingShardTrigger", typeof (BatchingShardTrigger));
		/// <summary>
		/// The JNI signature fixes the parameter order, and the eight arguments below must be
		/// filled in exactly that order.
		/// </summary>
		[Register (".ctor", "(Lcom/solretec/core/database/repository/Repository;Lcom/solretec/core/util/predicate/Predicate;Lcom/solretec/core/database/repository/SqlSpecification;Lcom/solretec/core/Mapper;Lcom/solretec/core/Mapper;Lcom/solretec/core/request/RequestManager;Lcom/solretec/core/util/batch/BatchingShardTrigger$RequestStrategy;Lcom/solretec/core/connection/ConnectionWatchDog;)V", "")]
		public unsafe BatchingShardTrigger (global::Com.Solretec.Core.Database.Repository.IRepository repository, global::Com.Solretec.Core.Util.Predicate.IPredicate predicate, global::Com.Solretec.Core.Database.Repository.ISqlSpecification querySpecification, global::Com.Solretec.Core.IMapper chunker, global::Com.Solretec.Core.IMapper merger, global::Com.Solretec.Core.Request.RequestManager requestManager, global::Com.Solretec.Core.Util.Batch.BatchingShardTrigger.RequestStrategy requestStrategy, global::Com.Solretec.Core.Connection.ConnectionWatchDog connectionWatchDog) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this wrapper, so the
			// method returns rather than creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One slot per constructor parameter, on the stack, in the same order as the JNI
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				// A null argument is passed as a zero handle, which Java sees as null; a non-null
				// one is cast to Java.Lang.Object to read its handle, and that cast throws if the
				// implementation is not a Java object.
				__args [0] = new JniArgumentValue ((repository == null) ? IntPtr.Zero : ((global::Java.Lang.Object) repository).Handle);
				__args [1] = new JniArgumentValue ((predicate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) predicate).Handle);
				__args [2] = new JniArgumentValue ((querySpecification == null) ? IntPtr.Zero : ((global::Java.Lang.Object) querySpecification).Handle);
				__args [3] = new JniArgumentValue ((chunker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) chunker).Handle);
				__args [4] = new JniArgumentValue ((merger == null) ? IntPtr.Zero : ((global::Java.Lang.Object) merger).Handle);
				__args [5] = new JniArgumentValue ((requestManager == null) ? IntPtr.Zero : ((global::Com.Solretec.Core.Request.RequestManager) requestManager).Handle);
				__args [6] = new JniArgumentValue ((requestStrategy == null) ? IntPtr.Zero : ((global::Java.Lang.Object) requestStrategy).Handle);
				__args [7] = new JniArgumentValue ((connectionWatchDog == null) ? IntPtr.Zero : ((global::Com.Solretec.Core.Connection.ConnectionWatchDog) connectionWatchDog).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/solretec/core/database/repository/Repository;Lcom/solretec/core/util/predicate/Predicate;Lcom/solretec/core/database/repository/SqlSpecification;Lcom/solretec/core/Mapper;Lcom/solretec/core/Mapper;Lcom/solretec/core/request/RequestManager;Lcom/solretec/core/util/batch/BatchingShardTrigger$RequestStrategy;Lcom/solretec/core/connection/ConnectionWatchDog;)V", GetType (), __args);
				// The Java object exists at this point and its local reference is adopted, so the
				// managed peer is bound before the constructor body runs in the next call.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object that was already allocated, passing the
				// same argument array.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/solretec/core/database/repository/Repository;Lcom/solretec/core/util/predicate/Predicate;Lcom/solretec/core/database/repository/SqlSpecification;Lcom/solretec/core/Mapper;Lcom/solretec/core/Mapper;Lcom/solretec/core/request/RequestManager;Lcom/solretec/core/util/batch/BatchingShardTrigger$RequestStrategy;Lcom/solretec/core/connection/ConnectionWatchDog;)V", this, __args);
			} finally {
				// The managed wrappers stay reachable until the JNI calls return, so their handles
				// held in __args cannot be released while the calls are still using them.
				global::System.GC.KeepAlive (repository);
				global::System.GC.KeepAlive (predicate);
				global::System.GC.KeepAlive (querySpecification);
				global::System.GC.KeepAlive (chunker);
				global::System.GC.KeepAlive (merger);
				global::System.GC.KeepAlive (requestManager);
				global::System.GC.KeepAlive (requestStrategy);
				global::System.GC.KeepAlive (connectionWatchDog);
			}
		}
		/// <summary>
		/// Implements IRunnable by calling the Java run method; all of the work happens in Java.
		/// </summary>
		[Register ("run", "()V", "")]
		public unsafe void Run ()
		{
			const string __id = "run.()V";
			try {
				// Calls run on the Java object with no arguments, so the Java implementation of
				// run is the one that executes.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}
		/// <summary>
		/// Wraps a Java enum; its instances are the Java constants read through the static
		/// properties below.
		/// </summary>
		[Register ("com/solretec/core/util/batch/BatchingShardTrigger$RequestStrategy", DoNotGenerateAcw=true)]
		public sealed class RequestStrategy : global::Java.Lang.Enum {

			/// <summary>
			/// Reads the static field on every access, and GetObject returns a managed wrapper for
			/// that Java constant.
			/// </summary>
			[Register ("PERSISTENT")]
			public static global::Com.Solretec.Core.Util.Batch.BatchingShardTrigger.RequestStrategy Persistent {
				get {
					const string __id = "PERSISTENT.Lcom/solretec/core/util/batch/BatchingShardTrigger$RequestStrategy;";
					var __ret = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Util.Batch.BatchingShardTrigger.RequestStrategy>(__ret.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Works the same way as Persistent, but for the TRANSIENT field.
			/// </summary>
			[Register ("TRANSIENT")]
			public static global::Com.Solretec.Core.Util.Batch.BatchingShardTrigger.RequestStrategy Transient {
				get {
					const string __id = "TRANSIENT.Lcom/solretec/core/util/batch/BatchingShardTrigger$RequestStrategy;";
					var __ret = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Util.Batch.BatchingShardTrigger.RequestStrategy>(__ret.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006", Justification = "Mirroring Android's Java SDK for the sake of consistency.")]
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
			/// Used by GetObject when it wraps a constant or an array element coming from Java.
			/// </summary>
			internal RequestStrategy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// This nested type has its own member cache, separate from the outer class's cache.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solretec/core/util/batch/BatchingShardTrigger$RequestStrategy", typeof (global::Com.Solretec.Core.Util.Batch.BatchingShardTrigger.RequestStrategy));
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/solretec/core/util/batch/BatchingShardTrigger$RequestStrategy;", "")]
			public static unsafe global::Com.Solretec.Core.Util.Batch.BatchingShardTrigger.RequestStrategy ValueOf (string value)
			{
				// Converts the name to a Java string, whose local reference is deleted in finally
				// even when valueOf throws, for example on a name that matches no constant.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/solretec/core/util/batch/BatchingShardTrigger$RequestStrategy;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Util.Batch.BatchingShardTrigger.RequestStrategy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			[Register ("values", "()[Lcom/solretec/core/util/batch/BatchingShardTrigger$RequestStrategy;", "")]
			public static unsafe global::Com.Solretec.Core.Util.Batch.BatchingShardTrigger.RequestStrategy[] Values ()
			{
				// Java's values returns a new array on each call, and GetArray turns it into a
				// managed array of wrappers, taking over the local reference.
				const string __id = "values.()[Lcom/solretec/core/util/batch/BatchingShardTrigger$RequestStrategy;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Com.Solretec.Core.Util.Batch.BatchingShardTrigger.RequestStrategy[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Solretec.Core.Util.Batch.BatchingShardTrigger.RequestStrategy));
			}
		}
	}
}
