using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Database.Repository {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.core.database.repository']/interface[@name='Repository']"
	/// <summary>
	/// A store of items queried by specification; BatchingShardTrigger reads its shards from one.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/core/database/repository/Repository", "", "Com.Solretec.Core.Database.Repository.IRepositoryInvoker")]
	public partial interface IRepository : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
	}
}
