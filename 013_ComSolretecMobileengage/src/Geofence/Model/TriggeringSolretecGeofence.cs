/*
 * Wraps the Java class TriggeringSolretecGeofence, so .NET code can hold an instance that Java
 * hands over. It has no members of its own. Every peer property reads the static peer-member table
 * built from the Java class name, and the only constructor adopts an existing Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Mobileengage.Geofence.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.mobileengage.geofence.model']/class[@name='TriggeringSolretecGeofence']"
	/// <summary>
	/// A geofence that was entered or left, as IGeofenceInternal.OnGeofenceTriggered receives it.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/mobileengage/geofence/model/TriggeringSolretecGeofence", DoNotGenerateAcw=true)]
	public sealed class TriggeringSolretecGeofence : global::Java.Lang.Object {
		/// <summary>
		/// Shared by all instances; class_ref, ThresholdClass and ThresholdType read the Java class
		/// and the managed type from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/geofence/model/TriggeringSolretecGeofence", typeof (TriggeringSolretecGeofence));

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
		/// No public constructor, so instances come only from existing Java references, and being
		/// sealed, the class can't be extended in .NET either.
		/// </summary>
		internal TriggeringSolretecGeofence (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
