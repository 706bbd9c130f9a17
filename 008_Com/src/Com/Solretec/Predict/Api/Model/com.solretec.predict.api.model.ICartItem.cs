using System;
using Android.Runtime;

namespace Com.Solretec.Predict.Api.Model {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.predict.api.model']/interface[@name='CartItem']"
	/// <summary>
	/// An item of a cart sent to Predict; Java instances are wrapped by ICartItemInvoker.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/predict/api/model/CartItem", "", "Com.Solretec.Predict.Api.Model.ICartItemInvoker")]
	public partial interface ICartItem : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		string ItemId {
			[global::Android.Runtime.Register ("getItemId", "()Ljava/lang/String;", "GetGetItemIdHandler:Com.Solretec.Predict.Api.Model.ICartItemInvoker, predictapi")] get;
		}

		double Price {
			[global::Android.Runtime.Register ("getPrice", "()D", "GetGetPriceHandler:Com.Solretec.Predict.Api.Model.ICartItemInvoker, predictapi")] get;
		}

		double Quantity {
			[global::Android.Runtime.Register ("getQuantity", "()D", "GetGetQuantityHandler:Com.Solretec.Predict.Api.Model.ICartItemInvoker, predictapi")] get;
		}
	}
}
