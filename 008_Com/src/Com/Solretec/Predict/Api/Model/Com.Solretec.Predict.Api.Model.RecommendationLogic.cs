/*
 * Binds the Java RecommendationLogic class to C# as a sealed ILogic implementation. The instance
 * properties Data, LogicName and Variants call Java getters with virtual dispatch and convert the
 * Java Map, String and List they return into C# types. For each of alsoBought, cart, category,
 * home, personal, popular, related and search there is one static overload with no argument and
 * one with a single argument; each calls the Java static method of the same name and wraps the
 * returned Logic as ILogic. Argument handles are created before each call and released in a
 * finally block, and the shared _members table handles every class and method lookup.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Predict.Api.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic']"
	[global::Android.Runtime.Register ("com/solretec/predict/api/model/RecommendationLogic", DoNotGenerateAcw=true)]
	public sealed partial class RecommendationLogic : global::Java.Lang.Object, global::Com.Solretec.Predict.Api.Model.ILogic {
		/// <summary>
		/// Per-type table keyed on the Java class name. Both the instance getters and the static
		/// methods look up methods through it, while the nested Companion type keeps its own table
		/// for its own class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/predict/api/model/RecommendationLogic", typeof (global::Com.Solretec.Predict.Api.Model.RecommendationLogic));

		/// <summary>
		/// Raw JNI handle of the RecommendationLogic class, read from the shared table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the Java.Lang.Object base resolve its calls through this class's table instead of a
		/// parent's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Class handle and managed type for the base class, both taken from the one shared table
		/// so that they stay consistent.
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
		/// Wraps an existing Java RecommendationLogic. Being internal, it keeps code outside this
		/// assembly from creating instances directly.
		/// </summary>
		internal RecommendationLogic (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe global::System.Collections.Generic.IDictionary<string, string> Data {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic']/method[@name='getData' and count(parameter)=0]"
			[Register ("getData", "()Ljava/util/Map;", "")]
			get {
				// InvokeAbstractObjectMethod calls getData through virtual dispatch on the Java
				// object. FromJniHandle takes over the returned Map reference and exposes it as
				// IDictionary<string, string>, and ! hides a null result rather than checking for
				// it.
				return JavaDictionary<string, string>.FromJniHandle (_members.InstanceMethods.InvokeAbstractObjectMethod ("getData.()Ljava/util/Map;", this, null).Handle, JniHandleOwnership.TransferLocalRef) !;
			}
		}

		public unsafe string LogicName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic']/method[@name='getLogicName' and count(parameter)=0]"
			[Register ("getLogicName", "()Ljava/lang/String;", "")]
			get {
				// GetString turns the Java String into a C# string and, because of
				// TransferLocalRef, also deletes the local reference.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getLogicName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef) !;
			}
		}

		public unsafe global::System.Collections.Generic.IList<string> Variants {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic']/method[@name='getVariants' and count(parameter)=0]"
			[Register ("getVariants", "()Ljava/util/List;", "")]
			get {
				// getVariants returns a java.util.List, which FromJniHandle exposes as
				// IList<string>.
				return JavaList<string>.FromJniHandle (_members.InstanceMethods.InvokeAbstractObjectMethod ("getVariants.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef) !;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic']/method[@name='alsoBought' and count(parameter)=0]"
		[Register ("alsoBought", "()Lcom/solretec/predict/api/model/Logic;", "")]
		public static unsafe global::Com.Solretec.Predict.Api.Model.ILogic AlsoBought ()
		{
			// StaticMethods.InvokeObjectMethod calls the Java static method on the class, so no
			// instance is involved and null means no arguments. The Companion versions instead
			// call through an instance.
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (_members.StaticMethods.InvokeObjectMethod ("alsoBought.()Lcom/solretec/predict/api/model/Logic;", null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic']/method[@name='alsoBought' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("alsoBought", "(Ljava/lang/String;)Lcom/solretec/predict/api/model/Logic;", "")]
		public static unsafe global::Com.Solretec.Predict.Api.Model.ILogic AlsoBought (string itemId)
		{
			// Local reference for itemId; it is deleted in the finally whatever the call does.
			IntPtr native_itemId = JNIEnv.NewString (itemId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_itemId);
				// The key picks the overload: alsoBought.(Ljava/lang/String;)… selects the
				// one-String version and alsoBought.()… the no-argument one, so both can share one
				// table.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("alsoBought.(Ljava/lang/String;)Lcom/solretec/predict/api/model/Logic;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Runs after the wrapping too, so a throw from Java or from GetObject still frees
				// the argument.
				JNIEnv.DeleteLocalRef (native_itemId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic']/method[@name='cart' and count(parameter)=0]"
		[Register ("cart", "()Lcom/solretec/predict/api/model/Logic;", "")]
		public static unsafe global::Com.Solretec.Predict.Api.Model.ILogic Cart ()
		{
			// No-argument static call to Java cart().
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (_members.StaticMethods.InvokeObjectMethod ("cart.()Lcom/solretec/predict/api/model/Logic;", null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic']/method[@name='cart' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.solretec.predict.api.model.CartItem&gt;']]"
		[Register ("cart", "(Ljava/util/List;)Lcom/solretec/predict/api/model/Logic;", "")]
		public static unsafe global::Com.Solretec.Predict.Api.Model.ILogic Cart (global::System.Collections.Generic.IList<global::Com.Solretec.Predict.Api.Model.ICartItem>? cartItems)
		{
			// The nullable list is converted to a Java List handle, with no null check made in C#.
			IntPtr native_cartItems = JavaList<global::Com.Solretec.Predict.Api.Model.ICartItem>.ToLocalJniHandle (cartItems);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_cartItems);
				// Same static dispatch as the other methods here, with the list handle as its only
				// argument.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("cart.(Ljava/util/List;)Lcom/solretec/predict/api/model/Logic;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_cartItems);
				// Holds cartItems alive until after the handle is deleted, so it cannot be
				// collected while the Java call may still use what was made from it.
				global::System.GC.KeepAlive (cartItems);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic']/method[@name='category' and count(parameter)=0]"
		[Register ("category", "()Lcom/solretec/predict/api/model/Logic;", "")]
		public static unsafe global::Com.Solretec.Predict.Api.Model.ILogic Category ()
		{
			// No-argument static call to Java category().
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (_members.StaticMethods.InvokeObjectMethod ("category.()Lcom/solretec/predict/api/model/Logic;", null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic']/method[@name='category' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("category", "(Ljava/lang/String;)Lcom/solretec/predict/api/model/Logic;", "")]
		public static unsafe global::Com.Solretec.Predict.Api.Model.ILogic Category (string categoryPath)
		{
			// categoryPath is copied into a Java string held as a local reference.
			IntPtr native_categoryPath = JNIEnv.NewString (categoryPath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_categoryPath);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("category.(Ljava/lang/String;)Lcom/solretec/predict/api/model/Logic;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_categoryPath);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic']/method[@name='home' and count(parameter)=0]"
		[Register ("home", "()Lcom/solretec/predict/api/model/Logic;", "")]
		public static unsafe global::Com.Solretec.Predict.Api.Model.ILogic Home ()
		{
			// No-argument static call to Java home().
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (_members.StaticMethods.InvokeObjectMethod ("home.()Lcom/solretec/predict/api/model/Logic;", null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic']/method[@name='home' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
		[Register ("home", "(Ljava/util/List;)Lcom/solretec/predict/api/model/Logic;", "")]
		public static unsafe global::Com.Solretec.Predict.Api.Model.ILogic Home (global::System.Collections.Generic.IList<string> variants)
		{
			// Converts variants into a Java list of strings for Java home.
			IntPtr native_variants = JavaList<string>.ToLocalJniHandle (variants);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_variants);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("home.(Ljava/util/List;)Lcom/solretec/predict/api/model/Logic;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_variants);
				// Keeps the variants list reachable until the Java call has finished.
				global::System.GC.KeepAlive (variants);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic']/method[@name='personal' and count(parameter)=0]"
		[Register ("personal", "()Lcom/solretec/predict/api/model/Logic;", "")]
		public static unsafe global::Com.Solretec.Predict.Api.Model.ILogic Personal ()
		{
			// No-argument static call to Java personal().
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (_members.StaticMethods.InvokeObjectMethod ("personal.()Lcom/solretec/predict/api/model/Logic;", null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic']/method[@name='personal' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
		[Register ("personal", "(Ljava/util/List;)Lcom/solretec/predict/api/model/Logic;", "")]
		public static unsafe global::Com.Solretec.Predict.Api.Model.ILogic Personal (global::System.Collections.Generic.IList<string> variants)
		{
			// Same list conversion as Home(list), this time passed to Java personal.
			IntPtr native_variants = JavaList<string>.ToLocalJniHandle (variants);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_variants);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("personal.(Ljava/util/List;)Lcom/solretec/predict/api/model/Logic;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_variants);
				// Keeps the list alive to the end, just as in Home(list).
				global::System.GC.KeepAlive (variants);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic']/method[@name='popular' and count(parameter)=0]"
		[Register ("popular", "()Lcom/solretec/predict/api/model/Logic;", "")]
		public static unsafe global::Com.Solretec.Predict.Api.Model.ILogic Popular ()
		{
			// No-argument static call to Java popular().
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (_members.StaticMethods.InvokeObjectMethod ("popular.()Lcom/solretec/predict/api/model/Logic;", null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic']/method[@name='popular' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("popular", "(Ljava/lang/String;)Lcom/solretec/predict/api/model/Logic;", "")]
		public static unsafe global::Com.Solretec.Predict.Api.Model.ILogic Popular (string categoryPath)
		{
			// Popular(string) passes a category path, like Category(string).
			IntPtr native_categoryPath = JNIEnv.NewString (categoryPath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_categoryPath);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("popular.(Ljava/lang/String;)Lcom/solretec/predict/api/model/Logic;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Frees the category string reference on every exit path.
				JNIEnv.DeleteLocalRef (native_categoryPath);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic']/method[@name='related' and count(parameter)=0]"
		[Register ("related", "()Lcom/solretec/predict/api/model/Logic;", "")]
		public static unsafe global::Com.Solretec.Predict.Api.Model.ILogic Related ()
		{
			// No-argument static call to Java related().
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (_members.StaticMethods.InvokeObjectMethod ("related.()Lcom/solretec/predict/api/model/Logic;", null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic']/method[@name='related' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("related", "(Ljava/lang/String;)Lcom/solretec/predict/api/model/Logic;", "")]
		public static unsafe global::Com.Solretec.Predict.Api.Model.ILogic Related (string itemId)
		{
			// Related(string) has the same item-id shape as AlsoBought(string).
			IntPtr native_itemId = JNIEnv.NewString (itemId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_itemId);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("related.(Ljava/lang/String;)Lcom/solretec/predict/api/model/Logic;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Deletes the item id reference after the Java call returns or throws.
				JNIEnv.DeleteLocalRef (native_itemId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic']/method[@name='search' and count(parameter)=0]"
		[Register ("search", "()Lcom/solretec/predict/api/model/Logic;", "")]
		public static unsafe global::Com.Solretec.Predict.Api.Model.ILogic Search ()
		{
			// No-argument static call to Java search().
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (_members.StaticMethods.InvokeObjectMethod ("search.()Lcom/solretec/predict/api/model/Logic;", null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict.api.model']/class[@name='RecommendationLogic']/method[@name='search' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("search", "(Ljava/lang/String;)Lcom/solretec/predict/api/model/Logic;", "")]
		public static unsafe global::Com.Solretec.Predict.Api.Model.ILogic Search (string searchTerm)
		{
			// searchTerm goes to Java unchanged; C# does no trimming or validation.
			IntPtr native_searchTerm = JNIEnv.NewString (searchTerm);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_searchTerm);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("search.(Ljava/lang/String;)Lcom/solretec/predict/api/model/Logic;", __args);
				// Wraps the returned Logic without checking for null.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Frees the search string reference on every exit path.
				JNIEnv.DeleteLocalRef (native_searchTerm);
			}
		}
	}
}
