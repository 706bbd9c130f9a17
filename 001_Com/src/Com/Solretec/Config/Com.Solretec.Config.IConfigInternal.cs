/*
 * Declares the managed binding of a Java configuration interface, exposing Java getters as
 * read-only properties and two Java void methods as methods. Each member's Register attribute
 * pairs a Java method name and JNI signature with a connector naming a handler on
 * IConfigInternalInvoker, which routes calls between the two runtimes. Implementations are Java
 * peers, as the interface extends IJavaObject and IJavaPeerable.
 */
namespace Com.Solretec.Config {

	/// <summary>
	///   <para>Config internal interface.</para>
	/// </summary>
	/// <java-name>com/solretec/config/ConfigInternal</java-name>
	[global::Android.Runtime.Register ("com/solretec/config/ConfigInternal", "", "Com.Solretec.Config.IConfigInternalInvoker")]
	public interface IConfigInternal : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		/// <java-name>isAutomaticPushSendingEnabled</java-name>
		bool IsAutomaticPushSendingEnabled {
			// Z in the JNI signature is the Java boolean return type. The connector names a
			// handler on IConfigInternalInvoker in the solretec assembly, so renaming that type or
			// the assembly breaks the binding.
			[global::Android.Runtime.Register ("isAutomaticPushSendingEnabled", "()Z", "GetIsAutomaticPushSendingEnabledHandler:Com.Solretec.Config.IConfigInternalInvoker, solretec")]
			get;
		}

		/// <java-name>getApplicationCode</java-name>
		string ApplicationCode {
			// The signature takes no arguments and returns java.lang.String, which surfaces here
			// as a C# string.
			[global::Android.Runtime.Register ("getApplicationCode", "()Ljava/lang/String;", "GetGetApplicationCodeHandler:Com.Solretec.Config.IConfigInternalInvoker, solretec")]
			get;
		}

		/// <java-name>getContactFieldId</java-name>
		global::Java.Lang.Integer ContactFieldId {
			// java.lang.Integer is a boxed object, so it stays a Java.Lang.Integer reference
			// rather than int, and a null result from Java remains representable.
			[global::Android.Runtime.Register ("getContactFieldId", "()Ljava/lang/Integer;", "GetGetContactFieldIdHandler:Com.Solretec.Config.IConfigInternalInvoker, solretec")]
			get;
		}

		/// <java-name>getMerchantId</java-name>
		string MerchantId {
			// The JNI signature must match the Java method exactly, or the method lookup fails
			// when the property is first read.
			[global::Android.Runtime.Register ("getMerchantId", "()Ljava/lang/String;", "GetGetMerchantIdHandler:Com.Solretec.Config.IConfigInternalInvoker, solretec")]
			get;
		}

		/// <java-name>getLanguage</java-name>
		string Language {
			[global::Android.Runtime.Register ("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler:Com.Solretec.Config.IConfigInternalInvoker, solretec")]
			get;
		}

		/// <java-name>getHardwareId</java-name>
		string HardwareId {
			[global::Android.Runtime.Register ("getHardwareId", "()Ljava/lang/String;", "GetGetHardwareIdHandler:Com.Solretec.Config.IConfigInternalInvoker, solretec")]
			get;
		}

		/// <java-name>getSdkVersion</java-name>
		string SdkVersion {
			// Binding goes by the Java name getSdkVersion in the first Register argument, not by
			// the C# property name.
			[global::Android.Runtime.Register ("getSdkVersion", "()Ljava/lang/String;", "GetGetSdkVersionHandler:Com.Solretec.Config.IConfigInternalInvoker, solretec")]
			get;
		}

		/// <java-name>resetRemoteConfig</java-name>
		[global::Android.Runtime.Register ("resetRemoteConfig", "()V", "GetResetRemoteConfigHandler:Com.Solretec.Config.IConfigInternalInvoker, solretec")]
		void ResetRemoteConfig ();

		/// <java-name>changeMerchantId</java-name>
		[global::Android.Runtime.Register ("changeMerchantId", "(Ljava/lang/String;)V", "GetChangeMerchantId_Ljava_lang_String_Handler:Com.Solretec.Config.IConfigInternalInvoker, solretec")]
		void ChangeMerchantId (string merchantId);

	}
}
