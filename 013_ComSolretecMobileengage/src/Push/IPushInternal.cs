/*
 * Exposes the Java push interface to C# through Android interop, so managed code can read the
 * current push token from a Java-backed object.
 */
using Android.Runtime;

namespace Com.Solretec.Mobileengage.Push {
	/// <summary>
	/// Internal interface for push functionalities.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/mobileengage/push/PushInternal", "", "Com.Solretec.Mobileengage.Push.IPushInternalInvoker")]
	public partial interface IPushInternal : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Read-only property whose getter is bound to the Java method getPushToken, which returns
		/// a Java String.
		/// </summary>
		string PushToken {
			[global::Android.Runtime.Register ("getPushToken", "()Ljava/lang/String;", "GetGetPushTokenHandler:Com.Solretec.Mobileengage.Push.IPushInternalInvoker, mobileengage")] get;
		}

	}
}
