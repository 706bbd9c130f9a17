using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Solretec.Predict;

namespace Com.Solretec.Predict {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.predict']/interface[@name='PredictApi']"
	[Register ("com/solretec/predict/PredictApi", "", "Com.Solretec.Predict.IPredictApiInvoker")]
	public partial interface IPredictApi : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict']/interface[@name='PredictApi']/method[@name='trackCategoryView' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("trackCategoryView", "(Ljava/lang/String;)V", "GetTrackCategoryView_Ljava_lang_String_Handler:Com.Solretec.Predict.IPredictApiInvoker, belvolor")]
		void TrackCategoryView (string categoryPath);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict']/interface[@name='PredictApi']/method[@name='trackItemView' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("trackItemView", "(Ljava/lang/String;)V", "GetTrackItemView_Ljava_lang_String_Handler:Com.Solretec.Predict.IPredictApiInvoker, belvolor")]
		void TrackItemView (string itemId);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict']/interface[@name='PredictApi']/method[@name='trackSearchTerm' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("trackSearchTerm", "(Ljava/lang/String;)V", "GetTrackSearchTerm_Ljava_lang_String_Handler:Com.Solretec.Predict.IPredictApiInvoker, belvolor")]
		void TrackSearchTerm (string searchTerm);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict']/interface[@name='PredictApi']/method[@name='trackTag' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[2][@parameter-name='attributes']]"
		[Register ("trackTag", "(Ljava/lang/String;Ljava/util/Map;)V", "GetTrackTag_Ljava_lang_String_Ljava_util_Map_Handler:Com.Solretec.Predict.IPredictApiInvoker, belvolor")]
		void TrackTag (string tag, global::System.Collections.Generic.IDictionary<string, string> attributes);

	}
}
