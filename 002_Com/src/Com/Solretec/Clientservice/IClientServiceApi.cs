namespace Com.Solretec.Clientservice {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.clientservice']/interface[@name='ClientServiceApi']"
	[global::Android.Runtime.Register ("com/solretec/clientservice/ClientServiceApi", DoNotGenerateAcw=true)]
	public partial interface IClientServiceApi : global::Java.Interop.IJavaObject {
	}
}
