using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Session {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.core.session']/interface[@name='Session']"
	/// <summary>
	/// A user session; ISessionInvoker wraps Java instances.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/core/session/Session", "", "Com.Solretec.Core.Session.ISessionInvoker")]
	public partial interface ISession : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
	}
}
