using System;
using Android.Runtime;
using Com.Solretec.Predict;

namespace Com.Solretec.Predict {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.predict']/interface[@name='PredictRestrictedApi']"
	[Register ("com/solretec/predict/PredictRestrictedApi", "", "Com.Solretec.Predict.IPredictRestrictedApiInvoker")]
	public partial interface IPredictRestrictedApi : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict']/interface[@name='PredictRestrictedApi']/method[@name='clearContact' and count(parameter)=0]"
		[Register ("clearContact", "()V", "GetClearContactHandler:Com.Solretec.Predict.IPredictRestrictedApiInvoker, belvolor")]
		void ClearContact ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict']/interface[@name='PredictRestrictedApi']/method[@name='setContact' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("setContact", "(ILjava/lang/String;)V", "GetSetContact_ILjava_lang_String_Handler:Com.Solretec.Predict.IPredictRestrictedApiInvoker, belvolor")]
		void SetContact (int contactFieldId, string contactFieldValue);

	}
}
