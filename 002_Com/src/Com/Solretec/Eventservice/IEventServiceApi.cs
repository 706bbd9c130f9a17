using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Eventservice {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.eventservice']/interface[@name='EventServiceApi']"
	/// <summary>
	/// Only the type is used by this binding, so the interface declares no members; Java instances
	/// are wrapped by IEventServiceApiInvoker.
	/// </summary>
	[Register ("com/solretec/eventservice/EventServiceApi", "", "Com.Solretec.Eventservice.IEventServiceApiInvoker")]
	public partial interface IEventServiceApi : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
	}
}
