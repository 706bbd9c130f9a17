using Android.Runtime;

namespace Com.Solretec.Mobileengage.Iam.Webview {
	/// <summary>
	/// Listener to receive inApp message loaded event.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/mobileengage/iam/webview/MessageLoadedListener", "", "Com.Solretec.Mobileengage.Iam.Webview.IMessageLoadedListenerInvoker")]
	public partial interface IMessageLoadedListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// <para>Called after the inApp message has been loaded.</para>
		/// </summary>
		/// <java-name>
		/// onMessageLoaded
		/// </java-name>
		[global::Android.Runtime.Register ("onMessageLoaded", "()V", "GetOnMessageLoadedHandler:Com.Solretec.Mobileengage.Iam.Webview.IMessageLoadedListenerInvoker, mobileengage")]
		void OnMessageLoaded ();

	}
}
