using System;
using Android.Runtime;
using Com.Solretec.Config;

namespace Com.Solretec.Config {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.config']/interface[@name='ConfigApi']"
	[Register ("com/solretec/config/ConfigApi", "", "Com.Solretec.Config.IConfigApiInvoker")]
	public partial interface IConfigApi : IJavaObject {

		/// <summary>
		/// Each Register attribute ties an accessor to a Java method name, its JNI signature and a
		/// handler method on IConfigApiInvoker in the belvolor assembly. Renaming either side breaks
		/// the binding.
		/// </summary>
		string ApplicationCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/interface[@name='ConfigApi']/method[@name='getApplicationCode' and count(parameter)=0]"
			[Register ("getApplicationCode", "()Ljava/lang/String;", "GetGetApplicationCodeHandler:Com.Solretec.Config.IConfigApiInvoker, belvolor")] get;
		}

		/// <summary>
		/// This maps to java.lang.Integer rather than int, so callers must handle a null value.
		/// </summary>
		Java.Lang.Integer ContactFieldId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/interface[@name='ConfigApi']/method[@name='getContactFieldId' and count(parameter)=0]"
			[Register ("getContactFieldId", "()Ljava/lang/Integer;", "GetGetContactFieldIdHandler:Com.Solretec.Config.IConfigApiInvoker, belvolor")] get;
		}

		string HardwareId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/interface[@name='ConfigApi']/method[@name='getHardwareId' and count(parameter)=0]"
			[Register ("getHardwareId", "()Ljava/lang/String;", "GetGetHardwareIdHandler:Com.Solretec.Config.IConfigApiInvoker, belvolor")] get;
		}

		/// <summary>
		/// The JNI signature "()Z" is a no-argument method returning a Java boolean, which maps to
		/// bool.
		/// </summary>
		bool IsAutomaticPushSendingEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/interface[@name='ConfigApi']/method[@name='isAutomaticPushSendingEnabled' and count(parameter)=0]"
			[Register ("isAutomaticPushSendingEnabled", "()Z", "GetIsAutomaticPushSendingEnabledHandler:Com.Solretec.Config.IConfigApiInvoker, belvolor")] get;
		}

		string LanguageCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/interface[@name='ConfigApi']/method[@name='getLanguageCode' and count(parameter)=0]"
			[Register ("getLanguageCode", "()Ljava/lang/String;", "GetGetLanguageCodeHandler:Com.Solretec.Config.IConfigApiInvoker, belvolor")] get;
		}

		string MerchantId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/interface[@name='ConfigApi']/method[@name='getMerchantId' and count(parameter)=0]"
			[Register ("getMerchantId", "()Ljava/lang/String;", "GetGetMerchantIdHandler:Com.Solretec.Config.IConfigApiInvoker, belvolor")] get;
		}

		string SdkVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/interface[@name='ConfigApi']/method[@name='getSdkVersion' and count(parameter)=0]"
			[Register ("getSdkVersion", "()Ljava/lang/String;", "GetGetSdkVersionHandler:Com.Solretec.Config.IConfigApiInvoker, belvolor")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/interface[@name='ConfigApi']/method[@name='changeApplicationCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("changeApplicationCode", "(Ljava/lang/String;)V", "GetChangeApplicationCode_Ljava_lang_String_Handler:Com.Solretec.Config.IConfigApiInvoker, belvolor")]
		void ChangeApplicationCode (string applicationCode);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/interface[@name='ConfigApi']/method[@name='changeMerchantId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("changeMerchantId", "(Ljava/lang/String;)V", "GetChangeMerchantId_Ljava_lang_String_Handler:Com.Solretec.Config.IConfigApiInvoker, belvolor")]
		void ChangeMerchantId (string merchantId);

	}
}
