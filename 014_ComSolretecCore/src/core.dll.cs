using System;
using Android.Runtime;

namespace Com.Solretec.Core {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.core']/interface[@name='Callable']"
	[Register ("com/solretec/core/Callable", "", "Com.Solretec.Core.ICallableInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface ICallable : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core']/interface[@name='Callable']/method[@name='call' and count(parameter)=0]"
		[Register ("call", "()Ljava/lang/Object;", "GetCallHandler:Com.Solretec.Core.ICallableInvoker, core")]
		global::Java.Lang.Object? Call ();

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.core']/interface[@name='CoreCompletionHandler']"
	[Register ("com/solretec/core/CoreCompletionHandler", "", "Com.Solretec.Core.ICoreCompletionHandlerInvoker")]
	public interface ICoreCompletionHandler : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core']/interface[@name='CoreCompletionHandler']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Exception']]"
		[Register ("onError", "(Ljava/lang/String;Ljava/lang/Exception;)V", "GetOnError_Ljava_lang_String_Ljava_lang_Exception_Handler:Com.Solretec.Core.ICoreCompletionHandlerInvoker, core")]
		void OnError (string? id, global::Java.Lang.Exception? cause);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core']/interface[@name='CoreCompletionHandler']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.solretec.core.response.ResponseModel']]"
		[Register ("onError", "(Ljava/lang/String;Lcom/solretec/core/response/ResponseModel;)V", "GetOnError_Ljava_lang_String_Lcom_solretec_core_response_ResponseModel_Handler:Com.Solretec.Core.ICoreCompletionHandlerInvoker, core")]
		void OnError (string? id, global::Com.Solretec.Core.Response.ResponseModel? responseModel);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core']/interface[@name='CoreCompletionHandler']/method[@name='onSuccess' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.solretec.core.response.ResponseModel']]"
		[Register ("onSuccess", "(Ljava/lang/String;Lcom/solretec/core/response/ResponseModel;)V", "GetOnSuccess_Ljava_lang_String_Lcom_solretec_core_response_ResponseModel_Handler:Com.Solretec.Core.ICoreCompletionHandlerInvoker, core")]
		void OnSuccess (string? id, global::Com.Solretec.Core.Response.ResponseModel? responseModel);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.core']/interface[@name='Mapper']"
	[Register ("com/solretec/core/Mapper", "", "Com.Solretec.Core.IMapperInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T","V"})]
	public interface IMapper : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core']/interface[@name='Mapper']/method[@name='map' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("map", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetMap_Ljava_lang_Object_Handler:Com.Solretec.Core.IMapperInvoker, core")]
		global::Java.Lang.Object? Map (global::Java.Lang.Object? value);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.core']/interface[@name='Registry']"
	[Register ("com/solretec/core/Registry", "", "Com.Solretec.Core.IRegistryInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"K","V"})]
	public interface IRegistry : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core']/interface[@name='Registry']/method[@name='register' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.lang.Object']]"
		[Register ("register", "(Ljava/lang/Object;Ljava/lang/Object;)V", "GetRegister_Ljava_lang_Object_Ljava_lang_Object_Handler:Com.Solretec.Core.IRegistryInvoker, core")]
		void Register (global::Java.Lang.Object? key, global::Java.Lang.Object? value);

	}
}

namespace Com.Solretec.Core.Activity {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.core.activity']/interface[@name='ActivityLifecycleAction']"
	[Register ("com/solretec/core/activity/ActivityLifecycleAction", "", "Com.Solretec.Core.Activity.IActivityLifecycleActionInvoker")]
	public interface IActivityLifecycleAction : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.activity']/interface[@name='ActivityLifecycleAction']/method[@name='execute' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("execute", "(Landroid/app/Activity;)V", "GetExecute_Landroid_app_Activity_Handler:Com.Solretec.Core.Activity.IActivityLifecycleActionInvoker, core")]
		void Execute (global::Android.App.Activity? activity);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.activity']/interface[@name='ActivityLifecycleAction']/method[@name='getPriority' and count(parameter)=0]"
		int Priority {
			// "()I" is a Java int return, so Priority covers the signed 32-bit range on both sides
			// with no conversion. Register sits on the getter rather than the property because the
			// Java side has only a method. A setter added here would have no Java counterpart to
			// bind to.
			[Register ("getPriority", "()I", "GetGetPriorityHandler:Com.Solretec.Core.Activity.IActivityLifecycleActionInvoker, core")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.activity']/interface[@name='ActivityLifecycleAction']/method[@name='getRepeatable' and count(parameter)=0]"
		bool Repeatable {
			// The Java getter is getRepeatable, not isRepeatable, and "()Z" is a Java boolean
			// return mapped to bool. The C# property name plays no part in the lookup. The third
			// argument names the handler on the invoker type that Java calls when a managed class
			// implements this interface, so it must match a method that exists there.
			[Register ("getRepeatable", "()Z", "GetGetRepeatableHandler:Com.Solretec.Core.Activity.IActivityLifecycleActionInvoker, core")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.activity']/interface[@name='ActivityLifecycleAction']/method[@name='getTriggeringLifecycle' and count(parameter)=0]"
		ActivityLifecycleActionActivityLifecycle TriggeringLifecycle {
			// The return descriptor writes the nested Java type with '$'
			// (ActivityLifecycleAction$ActivityLifecycle), which the C# binding flattens to
			// ActivityLifecycleActionActivityLifecycle. The Java method is looked up at run time
			// by this exact name and descriptor, so a change to either string shows up when the
			// member is used, not when the project builds.
			[Register ("getTriggeringLifecycle", "()Lcom/solretec/core/activity/ActivityLifecycleAction$ActivityLifecycle;", "GetGetTriggeringLifecycleHandler:Com.Solretec.Core.Activity.IActivityLifecycleActionInvoker, core")]
			get;
		}

	}
}
