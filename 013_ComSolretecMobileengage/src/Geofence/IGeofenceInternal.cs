using Android.Runtime;

namespace Com.Solretec.Mobileengage.Geofence {
	/// <summary>
	/// Internal geofence api.
	/// </summary>
	/// <remarks>
	///  <para>Internal geofence api.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/solretec/mobileengage/geofence/GeofenceInternal", "", "Com.Solretec.Mobileengage.Geofence.IGeofenceInternalInvoker")]
	public partial interface IGeofenceInternal : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// <para>Getter for enabled.</para>
		/// </summary>
		/// <returns>
		///  <para>enabled relevant in geofence-feature related functionalities in sdk.</para>
		/// </returns>
		/// <java-name>
		/// isEnabled
		/// </java-name>
		bool IsEnabled {
			// The Register attribute binds this getter to the Java method isEnabled with JNI
			// signature "()Z": no arguments and a Java boolean result. The third argument names
			// the handler method and the invoker type in the mobileengage assembly that the
			// runtime uses to route calls from Java. Changing the Java name, the signature or the
			// invoker name breaks that lookup at run time rather than at compile time. The
			// property is read-only, so the state can only be read here and not written.
			[global::Android.Runtime.Register ("isEnabled", "()Z", "GetIsEnabledHandler:Com.Solretec.Mobileengage.Geofence.IGeofenceInternalInvoker, mobileengage")] get;
		}

		/// <summary>
		/// <para>Function called when a geofence is triggered.</para>
		/// </summary>
		/// <java-name>
		/// onGeofenceTriggered
		/// </java-name>
		[global::Android.Runtime.Register ("onGeofenceTriggered", "(Ljava/util/List;)V", "GetOnGeofenceTriggered_Ljava_util_List_Handler:Com.Solretec.Mobileengage.Geofence.IGeofenceInternalInvoker, mobileengage")]
		void OnGeofenceTriggered (System.Collections.Generic.IList<Com.Solretec.Mobileengage.Geofence.Model.TriggeringSolretecGeofence> triggeringSolretecGeofences);

		/// <summary>
		/// <para>Enables/disables the possibility to receive events if the sdk initialized after already being in an "inside" state for a given geofence.
		/// This can be useful in case the user doesn't want to receive any event after initializing.</para>
		/// </summary>
		/// <java-name>
		/// setInitialEnterTriggerEnabled
		/// </java-name>
		[global::Android.Runtime.Register ("setInitialEnterTriggerEnabled", "(Z)V", "GetSetInitialEnterTriggerEnabled_ZHandler:Com.Solretec.Mobileengage.Geofence.IGeofenceInternalInvoker, mobileengage")]
		void SetInitialEnterTriggerEnabled (bool enabled);

		/// <summary>
		/// <para>Disables the geofence functionality.</para>
		/// </summary>
		/// <java-name>
		/// disable
		/// </java-name>
		[global::Android.Runtime.Register ("disable", "()V", "GetDisableHandler:Com.Solretec.Mobileengage.Geofence.IGeofenceInternalInvoker, mobileengage")]
		void Disable ();

	}
}
