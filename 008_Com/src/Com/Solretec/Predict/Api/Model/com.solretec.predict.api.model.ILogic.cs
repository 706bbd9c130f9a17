/*
 * Maps the Java Logic interface onto .NET properties; each getter's Register attribute names the
 * Java method, its JNI signature and the ILogicInvoker handler in the predictapi assembly that
 * binds it.
 */
using System;
using Android.Runtime;

namespace Com.Solretec.Predict.Api.Model {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.predict.api.model']/interface[@name='Logic']"
	/// <summary>
	/// A recommendation logic: its name, its data and its variants; Java instances are wrapped by
	/// ILogicInvoker.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/predict/api/model/Logic", "", "Com.Solretec.Predict.Api.Model.ILogicInvoker")]
	public partial interface ILogic : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Declared nullable, so callers must handle a missing map; the signature
		/// "()Ljava/util/Map;" means getData takes no arguments and returns a Java Map.
		/// </summary>
		global::System.Collections.Generic.IDictionary<string, string>? Data {
			[global::Android.Runtime.Register ("getData", "()Ljava/util/Map;", "GetGetDataHandler:Com.Solretec.Predict.Api.Model.ILogicInvoker, predictapi")] get;
		}

		string LogicName {
			[global::Android.Runtime.Register ("getLogicName", "()Ljava/lang/String;", "GetGetLogicNameHandler:Com.Solretec.Predict.Api.Model.ILogicInvoker, predictapi")] get;
		}

		/// <summary>
		/// Also nullable; getVariants returns a java.util.List, exposed here as a list of strings.
		/// </summary>
		global::System.Collections.Generic.IList<string>? Variants {
			[global::Android.Runtime.Register ("getVariants", "()Ljava/util/List;", "GetGetVariantsHandler:Com.Solretec.Predict.Api.Model.ILogicInvoker, predictapi")] get;
		}
	}
}
