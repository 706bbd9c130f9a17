using Android.Runtime;
using Com.Solretec.Inapp;

namespace Com.Solretec.Inapp {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.inapp']/interface[@name='InAppApi']"
	[Register ("com/solretec/inapp/InAppApi", "", "Com.Solretec.Inapp.IInAppApiInvoker")]
	public partial interface IInAppApi : IJavaObject {

		/// <summary>
		/// Each member is bound through a handler named on IInAppApiInvoker in belvolor. The "()Z"
		/// and "()V" signatures must match the Java methods exactly.
		/// </summary>
		bool IsPaused {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.inapp']/interface[@name='InAppApi']/method[@name='isPaused' and count(parameter)=0]"
			[Register ("isPaused", "()Z", "GetIsPausedHandler:Com.Solretec.Inapp.IInAppApiInvoker, belvolor")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.inapp']/interface[@name='InAppApi']/method[@name='pause' and count(parameter)=0]"
		[Register ("pause", "()V", "GetPauseHandler:Com.Solretec.Inapp.IInAppApiInvoker, belvolor")]
		void Pause ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.inapp']/interface[@name='InAppApi']/method[@name='resume' and count(parameter)=0]"
		[Register ("resume", "()V", "GetResumeHandler:Com.Solretec.Inapp.IInAppApiInvoker, belvolor")]
		void Resume ();

	}
}
