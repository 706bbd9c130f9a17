using Android.Runtime;
using Com.Solretec.Geofence;

namespace Com.Solretec.Geofence {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.geofence']/interface[@name='GeofenceApi']"
	[Register ("com/solretec/geofence/GeofenceApi", "", "Com.Solretec.Geofence.IGeofenceApiInvoker")]
	public partial interface IGeofenceApi : IJavaObject {

		/// <summary>
		/// The connector strings on these members name handler methods of IGeofenceApiInvoker in
		/// the belvolor assembly. Those names must stay as written, or a .NET implementation will not
		/// be reachable from Java. "(Z)V" takes one boolean and returns nothing.
		/// </summary>
		bool IsEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.geofence']/interface[@name='GeofenceApi']/method[@name='isEnabled' and count(parameter)=0]"
			[Register ("isEnabled", "()Z", "GetIsEnabledHandler:Com.Solretec.Geofence.IGeofenceApiInvoker, belvolor")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.geofence']/interface[@name='GeofenceApi']/method[@name='disable' and count(parameter)=0]"
		[Register ("disable", "()V", "GetDisableHandler:Com.Solretec.Geofence.IGeofenceApiInvoker, belvolor")]
		void Disable ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.geofence']/interface[@name='GeofenceApi']/method[@name='enable' and count(parameter)=0]"
		[Register ("enable", "()V", "GetEnableHandler:Com.Solretec.Geofence.IGeofenceApiInvoker, belvolor")]
		void Enable ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.geofence']/interface[@name='GeofenceApi']/method[@name='setInitialEnterTriggerEnabled' and count(parameter)=1]"
		[Register ("setInitialEnterTriggerEnabled", "(Z)V", "GetSetInitialEnterTriggerEnabled_ZHandler:Com.Solretec.Geofence.IGeofenceApiInvoker, belvolor")]
		void SetInitialEnterTriggerEnabled (bool enabled);

	}
}
