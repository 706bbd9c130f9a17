using Android.Runtime;

namespace Com.Solretec.Mobileengage.Api.Push {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.mobileengage.api.push']/interface[@name='NotificationInformationListener']"
	[Register ("com/solretec/mobileengage/api/push/NotificationInformationListener", "", "Com.Solretec.Mobileengage.Api.Push.INotificationInformationListenerInvoker")]
	public partial interface INotificationInformationListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.api.push']/interface[@name='NotificationInformationListener']/method[@name='onNotificationInformationReceived' and count(parameter)=1 and parameter[1][@type='com.solretec.mobileengage.api.push.NotificationInformation']]"
		[Register ("onNotificationInformationReceived", "(Lcom/solretec/mobileengage/api/push/NotificationInformation;)V", "GetOnNotificationInformationReceived_Lcom_solretec_mobileengage_api_push_NotificationInformation_Handler:Com.Solretec.Mobileengage.Api.Push.INotificationInformationListenerInvoker, mobileengageapi")]
		void OnNotificationInformationReceived (global::Com.Solretec.Mobileengage.Api.Push.NotificationInformation notificationInformation);

	}
}
