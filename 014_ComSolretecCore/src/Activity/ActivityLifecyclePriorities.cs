/*
 * Mirrors a Java class of integer priority constants for activity lifecycle actions as C#
 * constants. Callers compile the values in and read them with no JNI call. The values run from 0
 * to 1000. CreatePriority, DeepLinkActionPriority and FetchGeofenceActionPriority all equal 0, so
 * their values alone never order them against each other. The rest is peer plumbing: a member
 * table for the Java class, a public constructor that creates a Java instance, and a nested
 * Companion wrapper.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Solretec.Core.Activity {

	/// <summary>
	/// Each constant copies the Java field named in its Register attribute. Because C# const values
	/// are baked into callers at build time, any change on the Java side must be mirrored here and
	/// the callers rebuilt.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/core/activity/ActivityLifecyclePriorities", DoNotGenerateAcw=true)]
	public sealed class ActivityLifecyclePriorities : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.core.activity']/class[@name='ActivityLifecyclePriorities']/field[@name='APP_START_ACTION_PRIORITY']"
		[Register ("APP_START_ACTION_PRIORITY")]
		public const int AppStartActionPriority = (int) 200;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.core.activity']/class[@name='ActivityLifecyclePriorities']/field[@name='CREATE_PRIORITY']"
		[Register ("CREATE_PRIORITY")]
		public const int CreatePriority = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.core.activity']/class[@name='ActivityLifecyclePriorities']/field[@name='DEEP_LINK_ACTION_PRIORITY']"
		[Register ("DEEP_LINK_ACTION_PRIORITY")]
		public const int DeepLinkActionPriority = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.core.activity']/class[@name='ActivityLifecyclePriorities']/field[@name='DEVICE_INFO_START_ACTION_PRIORITY']"
		[Register ("DEVICE_INFO_START_ACTION_PRIORITY")]
		public const int DeviceInfoStartActionPriority = (int) 300;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.core.activity']/class[@name='ActivityLifecyclePriorities']/field[@name='FETCH_GEOFENCE_ACTION_PRIORITY']"
		[Register ("FETCH_GEOFENCE_ACTION_PRIORITY")]
		public const int FetchGeofenceActionPriority = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.core.activity']/class[@name='ActivityLifecyclePriorities']/field[@name='FETCH_REMOTE_CONFIG_ACTION_PRIORITY']"
		[Register ("FETCH_REMOTE_CONFIG_ACTION_PRIORITY")]
		public const int FetchRemoteConfigActionPriority = (int) 100;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.core.activity']/class[@name='ActivityLifecyclePriorities']/field[@name='PUSH_TO_INAPP_ACTION_PRIORITY']"
		[Register ("PUSH_TO_INAPP_ACTION_PRIORITY")]
		public const int PushToInappActionPriority = (int) 900;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.core.activity']/class[@name='ActivityLifecyclePriorities']/field[@name='RESUME_PRIORITY']"
		[Register ("RESUME_PRIORITY")]
		public const int ResumePriority = (int) 1000;
		/// <summary>
		/// Member table for the Java class; only the constructor below uses it for method lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/activity/ActivityLifecyclePriorities", typeof (ActivityLifecyclePriorities));

		internal static new IntPtr class_ref {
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so only this assembly and the runtime can wrap an existing Java reference.
		/// </summary>
		internal ActivityLifecyclePriorities (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.core.activity']/class[@name='ActivityLifecyclePriorities']/constructor[@name='ActivityLifecyclePriorities' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ActivityLifecyclePriorities () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A bound handle means a Java peer already exists, so the Java constructor must not
			// run a second time.
			if (Handle != IntPtr.Zero)
				return;

			// Passes null because the no-argument constructor takes no argument array. The handle
			// is bound before FinishCreateInstance runs the Java constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Wraps the nested Java class ActivityLifecyclePriorities$Companion. Its only constructor
		/// is internal, so managed code can obtain an instance only from Java and never create one.
		/// </summary>
		[global::Android.Runtime.Register ("com/solretec/core/activity/ActivityLifecyclePriorities$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Separate member table, since Companion maps to its own Java class distinct from the
			/// outer one.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/activity/ActivityLifecyclePriorities$Companion", typeof (Companion));

			internal static new IntPtr class_ref {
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
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Takes an existing Java reference, with transfer deciding whether this wrapper
			/// becomes its owner.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
