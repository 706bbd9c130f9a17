using Android.Runtime;

namespace Com.Solretec.Mobileengage.Iam.Dialog.Action {
	/// <summary>
	/// Interface to represent onDialogShown actions. Handles onDialogShown actions in the inApp messages.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/mobileengage/iam/dialog/action/OnDialogShownAction", "", "Com.Solretec.Mobileengage.Iam.Dialog.Action.IOnDialogShownActionInvoker")]
	public partial interface IOnDialogShownAction : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// <para>Method to perform the action associated with onDialogShown.</para>
		/// </summary>
		/// <java-name>
		/// execute
		/// </java-name>
		[global::Android.Runtime.Register ("execute", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetExecute_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Solretec.Mobileengage.Iam.Dialog.Action.IOnDialogShownActionInvoker, mobileengage")]
		void Execute (string p0, string p1, string p2);

	}
}
