using Android.Runtime;

namespace Com.Solretec.Mobileengage.Push {
	/// <summary>
	/// Interface for providing push token.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/mobileengage/push/PushTokenProvider", "", "Com.Solretec.Mobileengage.Push.IPushTokenProviderInvoker")]
	public partial interface IPushTokenProvider : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// <para>providePushToken</para>
		/// </summary>
		/// <returns>
		///  <para>the push token or null</para>
		/// </returns>
		/// <java-name>
		/// providePushToken
		/// </java-name>
		[global::Android.Runtime.Register ("providePushToken", "()Ljava/lang/String;", "GetProvidePushTokenHandler:Com.Solretec.Mobileengage.Push.IPushTokenProviderInvoker, mobileengage")]
		string ProvidePushToken ();

	}
}
