/*
 * Wraps the Java companion object nested in RecommendationLogic as a C# peer, so each public
 * method forwards to the Java instance method of the same name and returns the Java result as an
 * ILogic. Every method follows one path: convert any argument into a JNI local reference, call the
 * Java method nonvirtually through the shared _members table, wrap the returned handle, then
 * release the argument reference in a finally block. The static _members table is shared by all
 * instances and resolves the Java class and method IDs from name-and-signature keys. Instances can
 * only be built inside this assembly, through the internal constructor that wraps an existing Java
 * object handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Predict.Api.Model {
	public sealed partial class RecommendationLogic {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic.Companion']"
		[global::Android.Runtime.Register ("com/solretec/predict/api/model/RecommendationLogic$Companion", DoNotGenerateAcw=true)]
		public sealed partial class Companion : global::Java.Lang.Object
		{
			/// <summary>
			/// Binds the JNI class name to this managed type once. Every member below finds Java
			/// classes and methods through this table, so the string must match the Java class
			/// exactly, with $ marking the nested class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/predict/api/model/RecommendationLogic$Companion", typeof (global::Com.Solretec.Predict.Api.Model.RecommendationLogic.Companion));

			/// <summary>
			/// Raw JNI handle of the Java companion class. It is read from the shared table rather
			/// than from an instance, for code in this assembly that needs the class itself.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the Java.Lang.Object base the same shared table, so calls made by the base
			/// resolve against this Java class. The attributes only hide the property from
			/// debuggers and editors.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			/// <summary>
			/// ThresholdClass and ThresholdType report the Java class handle and the managed type
			/// this binding stands for, for the Java.Lang.Object base to use.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Wraps a Java object that already exists. transfer tells the base whether to take
			/// over and later delete the passed reference or to leave it with the caller; a wrong
			/// value leaks the reference or releases it twice.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic.Companion']/method[@name='alsoBought' and count(parameter)=0]"
			[Register ("alsoBought", "()Lcom/solretec/predict/api/model/Logic;", "")]
			public unsafe global::Com.Solretec.Predict.Api.Model.ILogic AlsoBought ()
			{
				// Calls Java alsoBought() on this object without virtual dispatch; null means no
				// arguments. GetObject with TransferLocalRef takes over the returned local
				// reference, so the caller has nothing to delete. The trailing ! only silences the
				// nullable warning and does not check for a null result.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("alsoBought.()Lcom/solretec/predict/api/model/Logic;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic.Companion']/method[@name='alsoBought' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("alsoBought", "(Ljava/lang/String;)Lcom/solretec/predict/api/model/Logic;", "")]
			public unsafe global::Com.Solretec.Predict.Api.Model.ILogic AlsoBought (string itemId)
			{
				// Copies the C# string into a new Java string held as a local reference. Local
				// references pile up until they are freed, so this one is deleted in the finally
				// below.
				IntPtr native_itemId = JNIEnv.NewString (itemId);
				try {
					// One-slot argument array on the stack, so there is no heap allocation and
					// nothing to pin, and it disappears on return; this pointer use is why the
					// method is unsafe.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_itemId);
					// The key is the Java method name, a dot, then its JNI signature:
					// (Ljava/lang/String;) is one String parameter and
					// Lcom/solretec/predict/api/model/Logic; is the return type. Any mismatch
					// makes the lookup fail at run time.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("alsoBought.(Ljava/lang/String;)Lcom/solretec/predict/api/model/Logic;", this, __args);
					// Wrapping stays inside try, so the finally still deletes the argument
					// reference whether wrapping succeeds or throws.
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// The delete must come after the call; freed earlier, Java would receive a
					// reference that is no longer valid.
					JNIEnv.DeleteLocalRef (native_itemId);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic.Companion']/method[@name='cart' and count(parameter)=0]"
			[Register ("cart", "()Lcom/solretec/predict/api/model/Logic;", "")]
			public unsafe global::Com.Solretec.Predict.Api.Model.ILogic Cart ()
			{
				// Same no-argument pattern as AlsoBought(), here for Java cart().
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("cart.()Lcom/solretec/predict/api/model/Logic;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic.Companion']/method[@name='cart' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.solretec.predict.api.model.CartItem&gt;']]"
			[Register ("cart", "(Ljava/util/List;)Lcom/solretec/predict/api/model/Logic;", "")]
			public unsafe global::Com.Solretec.Predict.Api.Model.ILogic Cart (global::System.Collections.Generic.IList<global::Com.Solretec.Predict.Api.Model.ICartItem>? cartItems)
			{
				// Converts the C# list into a local reference to a Java list of CartItem peers.
				// The parameter is marked nullable, and no null check is made here before the
				// conversion.
				IntPtr native_cartItems = JavaList<global::Com.Solretec.Predict.Api.Model.ICartItem>.ToLocalJniHandle (cartItems);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_cartItems);
					// The signature (Ljava/util/List;) carries no element type, so Java sees a
					// plain List; the CartItem element type exists only in the C# parameter.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("cart.(Ljava/util/List;)Lcom/solretec/predict/api/model/Logic;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Releases the list reference after the call, even when Java threw.
					JNIEnv.DeleteLocalRef (native_cartItems);
					// Keeps cartItems reachable up to this point, so the collector cannot reclaim
					// the managed list while the Java call may still be using the handle made from
					// it.
					global::System.GC.KeepAlive (cartItems);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic.Companion']/method[@name='category' and count(parameter)=0]"
			[Register ("category", "()Lcom/solretec/predict/api/model/Logic;", "")]
			public unsafe global::Com.Solretec.Predict.Api.Model.ILogic Category ()
			{
				// No-argument overload of Java category(), wrapped like the others.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("category.()Lcom/solretec/predict/api/model/Logic;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic.Companion']/method[@name='category' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("category", "(Ljava/lang/String;)Lcom/solretec/predict/api/model/Logic;", "")]
			public unsafe global::Com.Solretec.Predict.Api.Model.ILogic Category (string categoryPath)
			{
				// categoryPath becomes a Java string in the same way itemId does in
				// AlsoBought(string).
				IntPtr native_categoryPath = JNIEnv.NewString (categoryPath);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_categoryPath);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("category.(Ljava/lang/String;)Lcom/solretec/predict/api/model/Logic;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_categoryPath);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic.Companion']/method[@name='home' and count(parameter)=0]"
			[Register ("home", "()Lcom/solretec/predict/api/model/Logic;", "")]
			public unsafe global::Com.Solretec.Predict.Api.Model.ILogic Home ()
			{
				// No-argument overload of Java home().
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("home.()Lcom/solretec/predict/api/model/Logic;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic.Companion']/method[@name='home' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
			[Register ("home", "(Ljava/util/List;)Lcom/solretec/predict/api/model/Logic;", "")]
			public unsafe global::Com.Solretec.Predict.Api.Model.ILogic Home (global::System.Collections.Generic.IList<string> variants)
			{
				// variants is converted like cartItems, but into a Java list of strings. Unlike
				// cartItems, it is not marked nullable.
				IntPtr native_variants = JavaList<string>.ToLocalJniHandle (variants);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_variants);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("home.(Ljava/util/List;)Lcom/solretec/predict/api/model/Logic;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_variants);
					// Same release-then-keep-alive order as Cart(list): the handle is deleted
					// first, then the list stays reachable until the very end.
					global::System.GC.KeepAlive (variants);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic.Companion']/method[@name='personal' and count(parameter)=0]"
			[Register ("personal", "()Lcom/solretec/predict/api/model/Logic;", "")]
			public unsafe global::Com.Solretec.Predict.Api.Model.ILogic Personal ()
			{
				// No-argument overload of Java personal().
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("personal.()Lcom/solretec/predict/api/model/Logic;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic.Companion']/method[@name='personal' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
			[Register ("personal", "(Ljava/util/List;)Lcom/solretec/predict/api/model/Logic;", "")]
			public unsafe global::Com.Solretec.Predict.Api.Model.ILogic Personal (global::System.Collections.Generic.IList<string> variants)
			{
				// Personal(list) takes the same list-of-strings argument as Home(list) but calls
				// Java personal.
				IntPtr native_variants = JavaList<string>.ToLocalJniHandle (variants);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_variants);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("personal.(Ljava/util/List;)Lcom/solretec/predict/api/model/Logic;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_variants);
					global::System.GC.KeepAlive (variants);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic.Companion']/method[@name='popular' and count(parameter)=0]"
			[Register ("popular", "()Lcom/solretec/predict/api/model/Logic;", "")]
			public unsafe global::Com.Solretec.Predict.Api.Model.ILogic Popular ()
			{
				// No-argument overload of Java popular().
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("popular.()Lcom/solretec/predict/api/model/Logic;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic.Companion']/method[@name='popular' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("popular", "(Ljava/lang/String;)Lcom/solretec/predict/api/model/Logic;", "")]
			public unsafe global::Com.Solretec.Predict.Api.Model.ILogic Popular (string categoryPath)
			{
				// Popular(string) has the same categoryPath argument as Category(string) but calls
				// Java popular.
				IntPtr native_categoryPath = JNIEnv.NewString (categoryPath);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_categoryPath);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("popular.(Ljava/lang/String;)Lcom/solretec/predict/api/model/Logic;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_categoryPath);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic.Companion']/method[@name='related' and count(parameter)=0]"
			[Register ("related", "()Lcom/solretec/predict/api/model/Logic;", "")]
			public unsafe global::Com.Solretec.Predict.Api.Model.ILogic Related ()
			{
				// No-argument overload of Java related().
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("related.()Lcom/solretec/predict/api/model/Logic;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic.Companion']/method[@name='related' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("related", "(Ljava/lang/String;)Lcom/solretec/predict/api/model/Logic;", "")]
			public unsafe global::Com.Solretec.Predict.Api.Model.ILogic Related (string itemId)
			{
				// Related(string) mirrors AlsoBought(string): one item id goes in and one ILogic
				// comes out.
				IntPtr native_itemId = JNIEnv.NewString (itemId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_itemId);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("related.(Ljava/lang/String;)Lcom/solretec/predict/api/model/Logic;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_itemId);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic.Companion']/method[@name='search' and count(parameter)=0]"
			[Register ("search", "()Lcom/solretec/predict/api/model/Logic;", "")]
			public unsafe global::Com.Solretec.Predict.Api.Model.ILogic Search ()
			{
				// No-argument overload of Java search().
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("search.()Lcom/solretec/predict/api/model/Logic;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic.Companion']/method[@name='search' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("search", "(Ljava/lang/String;)Lcom/solretec/predict/api/model/Logic;", "")]
			public unsafe global::Com.Solretec.Predict.Api.Model.ILogic Search (string searchTerm)
			{
				// searchTerm is passed to Java unchanged, with no trimming or validation in C#.
				IntPtr native_searchTerm = JNIEnv.NewString (searchTerm);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_searchTerm);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("search.(Ljava/lang/String;)Lcom/solretec/predict/api/model/Logic;", this, __args);
					// The Logic returned by Java is wrapped as ILogic, again without a null check.
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Frees the search string reference on every exit path.
					JNIEnv.DeleteLocalRef (native_searchTerm);
				}
			}
		}
	}
}
