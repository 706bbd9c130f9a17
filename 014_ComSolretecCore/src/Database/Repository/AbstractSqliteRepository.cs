/*
 * Binds a Java abstract repository base class that works over SQLite and implements IRepository. A
 * managed subclass must supply two conversions: one builds a ContentValues row from an item, and
 * the other builds an item from the current row of a cursor. The Register attribute on each
 * abstract method records the Java name and signature, so calls that the Java base class makes on
 * these methods reach the managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Database.Repository {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.database.repository']/class[@name='AbstractSqliteRepository']"
	/// <summary>
	/// Base of the SDK's SQLite repositories: a subclass maps its items to rows and back.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/core/database/repository/AbstractSqliteRepository", DoNotGenerateAcw=true)]
	public abstract class AbstractSqliteRepository : global::Java.Lang.Object, global::Com.Solretec.Core.Database.Repository.IRepository {
		/// <summary>
		/// Keyed by the JNI path of the abstract Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/database/repository/AbstractSqliteRepository", typeof (AbstractSqliteRepository));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected, for subclasses only. It wraps a handle to an existing Java object with the
		/// given ownership.
		/// </summary>
		protected AbstractSqliteRepository (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Both the item and the result are nullable Java objects, so an implementation should
		/// handle a null item. The signature also allows it to return null.
		/// </summary>
		[Register ("contentValuesFromItem", "(Ljava/lang/Object;)Landroid/content/ContentValues;", "GetContentValuesFromItem_Ljava_lang_Object_Handler")]
		public abstract global::Android.Content.ContentValues? ContentValuesFromItem (global::Java.Lang.Object? item);

		/// <summary>
		/// The cursor may be null according to the signature. The result must be a
		/// Java.Lang.Object, so any managed item type returned here has to derive from it.
		/// </summary>
		[Register ("itemFromCursor", "(Landroid/database/Cursor;)Ljava/lang/Object;", "GetItemFromCursor_Landroid_database_Cursor_Handler")]
		public abstract global::Java.Lang.Object? ItemFromCursor (global::Android.Database.ICursor? cursor);
	}
}
