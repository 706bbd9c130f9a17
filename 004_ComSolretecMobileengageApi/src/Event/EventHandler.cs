using System;
using Android.Runtime;

namespace Com.Solretec.Mobileengage.Api.Event {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.mobileengage.api.event']/interface[@name='EventHandler']"
	[Register ("com/solretec/mobileengage/api/event/EventHandler", "", "Com.Solretec.Mobileengage.Api.Event.IEventHandlerInvoker")]
	public partial interface IEventHandler : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.api.event']/interface[@name='EventHandler']/method[@name='handleEvent' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='org.json.JSONObject']]"
		[Register ("handleEvent", "(Landroid/content/Context;Ljava/lang/String;Lorg/json/JSONObject;)V", "GetHandleEvent_Landroid_content_Context_Ljava_lang_String_Lorg_json_JSONObject_Handler:Com.Solretec.Mobileengage.Api.Event.IEventHandlerInvoker, mobileengageapi")]
		void HandleEvent (global::Android.Content.Context context, string eventName, global::Org.Json.JSONObject payload);

	}
}
