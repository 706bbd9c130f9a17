/*
 * Wraps the Java class AbstractSqliteRepositoryKt as a sealed managed type that exposes no Java
 * methods of its own. It holds only the JNI plumbing: a static member cache, the class handle read
 * through that cache, the threshold overrides and a handle-wrapping constructor.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Runtime.CompilerServices;

namespace Com.Solretec.Core.Database.Repository {
	[global::Android.Runtime.Register ("com/solretec/core/database/repository/AbstractSqliteRepositoryKt", DoNotGenerateAcw=true)]
	public sealed class AbstractSqliteRepositoryKt : global::Java.Lang.Object {
#pragma warning disable CS0169, CS0649

		/// <summary>
		/// Hides the base class_ref with this class's own handle, taken from the shared member
		/// cache.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/database/repository/AbstractSqliteRepositoryKt", typeof (AbstractSqliteRepositoryKt));
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Returns the same class handle as class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

#pragma warning restore CS0169, CS0649

		/// <summary>
		/// The constructor is internal and only wraps an existing Java handle, so outside code
		/// cannot create new instances.
		/// </summary>
		internal AbstractSqliteRepositoryKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
