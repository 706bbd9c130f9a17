using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Provider {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.core.provider']/interface[@name='Gettable']"
	/// <summary>
	/// A value that can be read.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/core/provider/Gettable", "", "Com.Solretec.Core.Provider.IGettableInvoker")]
	public partial interface IGettable : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.core.provider']/interface[@name='Settable']"
	/// <summary>
	/// A value that can be written.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/core/provider/Settable", "", "Com.Solretec.Core.Provider.ISettableInvoker")]
	public partial interface ISettable : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.core.provider']/interface[@name='Property']"
	/// <summary>
	/// A value that can be read and written.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/core/provider/Property", "", "Com.Solretec.Core.Provider.IPropertyInvoker")]
	public partial interface IProperty : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable, global::Com.Solretec.Core.Provider.IGettable, global::Com.Solretec.Core.Provider.ISettable {
	}
}
