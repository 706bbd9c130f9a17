/*
 * Exposes a Java interface to managed code through the Android binding layer. Each member's
 * Register attribute pairs a Java method name and JNI signature with a handler getter on the
 * invoker type, which routes calls between the two runtimes.
 */
using System;
using Android.Runtime;

namespace Com.Solretec.Predict {


	/// <summary>
	/// The invoker named here wraps a Java object that implements this interface, so managed
	/// callers can hold it as IPredictInternal.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/predict/PredictInternal", "", "Com.Solretec.Predict.IPredictInternalInvoker")]
	public interface IPredictInternal : global::Android.Runtime.IJavaObject {

		[global::Android.Runtime.Register ("clearContact", "()V", "GetClearContactHandler:Com.Solretec.Predict.IPredictInternalInvoker, predict")]
		void ClearContact ();

		/// <summary>
		/// The signature (ILjava/lang/String;)V means a Java int and String in and void out.
		/// </summary>
		[global::Android.Runtime.Register ("setContact", "(ILjava/lang/String;)V", "GetSetContact_ILjava_lang_String_Handler:Com.Solretec.Predict.IPredictInternalInvoker, predict")]
		void SetContact (int contactFieldId, string contactFieldValue);

		/// <summary>
		/// The trailing Ljava/lang/String; in the signature means the Java method returns a String.
		/// </summary>
		[global::Android.Runtime.Register ("trackCategoryView", "(Ljava/lang/String;)Ljava/lang/String;", "GetTrackCategoryView_Ljava_lang_String_Handler:Com.Solretec.Predict.IPredictInternalInvoker, predict")]
		string TrackCategoryView (string categoryPath);

		[global::Android.Runtime.Register ("trackItemView", "(Ljava/lang/String;)Ljava/lang/String;", "GetTrackItemView_Ljava_lang_String_Handler:Com.Solretec.Predict.IPredictInternalInvoker, predict")]
		string TrackItemView (string itemId);

		[global::Android.Runtime.Register ("trackSearchTerm", "(Ljava/lang/String;)Ljava/lang/String;", "GetTrackSearchTerm_Ljava_lang_String_Handler:Com.Solretec.Predict.IPredictInternalInvoker, predict")]
		string TrackSearchTerm (string searchTerm);

		/// <summary>
		/// The Java side takes a java.util.Map, so the managed dictionary is marshaled to a Java
		/// map on each call.
		/// </summary>
		[global::Android.Runtime.Register ("trackTag", "(Ljava/lang/String;Ljava/util/Map;)V", "GetTrackTag_Ljava_lang_String_Ljava_util_Map_Handler:Com.Solretec.Predict.IPredictInternalInvoker, predict")]
		void TrackTag (string tag, global::System.Collections.Generic.IDictionary<string, string> attributes);

	}
}
