using System;
using Android.Runtime;
using Com.Solretec.Push;

namespace Com.Solretec.Push {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.push']/interface[@name='PushApi']"
	[Register ("com/solretec/push/PushApi", "", "Com.Solretec.Push.IPushApiInvoker")]
	public partial interface IPushApi : IJavaObject {

		/// <summary>
		/// getPushToken and setPushToken are paired into one property. Each accessor carries its
		/// own Register attribute, so both Java methods must exist with these exact signatures.
		/// </summary>
		string PushToken {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.push']/interface[@name='PushApi']/method[@name='getPushToken' and count(parameter)=0]"
			[Register ("getPushToken", "()Ljava/lang/String;", "GetGetPushTokenHandler:Com.Solretec.Push.IPushApiInvoker, belvolor")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.push']/interface[@name='PushApi']/method[@name='setPushToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPushToken", "(Ljava/lang/String;)V", "GetSetPushToken_Ljava_lang_String_Handler:Com.Solretec.Push.IPushApiInvoker, belvolor")] set;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.push']/interface[@name='PushApi']/method[@name='clearPushToken' and count(parameter)=0]"
		[Register ("clearPushToken", "()V", "GetClearPushTokenHandler:Com.Solretec.Push.IPushApiInvoker, belvolor")]
		void ClearPushToken ();

	}
}
