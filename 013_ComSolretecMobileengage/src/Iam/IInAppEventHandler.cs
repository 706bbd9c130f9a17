using Android.Runtime;

namespace Com.Solretec.Mobileengage.Iam {
	/// <summary>
	/// This interface can handle, identify and modify the custom or lifecycle events received from the web.
	/// Which implementation is injected to js interface is defined by the value of js event name.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/mobileengage/iam/InAppEventHandler", "", "Com.Solretec.Mobileengage.Iam.IInAppEventHandlerInvoker")]
	public partial interface IInAppEventHandler : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// <para>Get whether the inApp is paused. </para>
		/// </summary>
		/// <returns>
		///  <para>paused flag</para>
		/// </returns>
		/// <java-name>
		/// isPaused
		/// </java-name>
		bool IsPaused {
			// This getter maps to the Java method isPaused with signature "()Z". It reports the
			// state toggled by Pause and Resume. All three use the same invoker type, so the
			// invoker name in each Register string must stay consistent with the others and with
			// the mobileengage assembly name.
			[global::Android.Runtime.Register ("isPaused", "()Z", "GetIsPausedHandler:Com.Solretec.Mobileengage.Iam.IInAppEventHandlerInvoker, mobileengage")] get;
		}

		/// <summary>
		/// <para>Pause the behavior.</para>
		/// </summary>
		/// <java-name>
		/// pause
		/// </java-name>
		[global::Android.Runtime.Register ("pause", "()V", "GetPauseHandler:Com.Solretec.Mobileengage.Iam.IInAppEventHandlerInvoker, mobileengage")]
		void Pause ();

		/// <summary>
		/// <para>Resume the behavior.</para>
		/// </summary>
		/// <java-name>
		/// resume
		/// </java-name>
		[global::Android.Runtime.Register ("resume", "()V", "GetResumeHandler:Com.Solretec.Mobileengage.Iam.IInAppEventHandlerInvoker, mobileengage")]
		void Resume ();

	}
}
