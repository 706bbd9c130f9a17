using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Connection {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.core.connection']/interface[@name='ConnectionChangeListener']"
	/// <summary>
	/// Told when the connection changes; IConnectionChangeListenerInvoker wraps Java instances and
	/// IConnectionChangeListenerImplementor raises a managed event.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/core/connection/ConnectionChangeListener", "", "Com.Solretec.Core.Connection.IConnectionChangeListenerInvoker")]
	public partial interface IConnectionChangeListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.Register ("onConnectionChanged", "(Lcom/solretec/core/connection/ConnectionState;Z)V", "GetOnConnectionChanged_Lcom_solretec_core_connection_ConnectionState_ZHandler:Com.Solretec.Core.Connection.IConnectionChangeListenerInvoker, core")]
		void OnConnectionChanged (global::Com.Solretec.Core.Connection.ConnectionState connectionState, bool isConnected);
	}
}
