/*
 * Wraps a Java enum that is nested inside ActivityLifecycleAction and names an activity lifecycle
 * event. Values exist only in Java and arrive in managed code as wrappers over existing constants.
 * The peer-members table supplies the class lookups, and the inherited Java.Lang.Enum members
 * handle naming and ordering.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Activity {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.activity']/class[@name='ActivityLifecycleAction.ActivityLifecycle']"
	/// <summary>
	/// The activity lifecycle event an ActivityLifecycleAction is triggered on (a Java enum nested
	/// in ActivityLifecycleAction).
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/core/activity/ActivityLifecycleAction$ActivityLifecycle", DoNotGenerateAcw=true)]
	public sealed class ActivityLifecycleActionActivityLifecycle : global::Java.Lang.Enum {
		/// <summary>
		/// In the JNI name, the '$' marks a nested Java class, written
		/// ActivityLifecycleAction.ActivityLifecycle in Java source. The managed type name flattens
		/// that nesting into one identifier.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/activity/ActivityLifecycleAction$ActivityLifecycle", typeof (ActivityLifecycleActionActivityLifecycle));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// This is the only constructor, and it is internal. Each managed value therefore stands
		/// for a Java enum constant that the runtime hands over, never a new one.
		/// </summary>
		internal ActivityLifecycleActionActivityLifecycle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
