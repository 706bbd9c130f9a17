/*
 * Status of an audit trail entry; zero, the default, means Deleted.
 */
namespace Jaldazo.Utils.Enums
{
	public enum AuditTrailStatus
	{
		Deleted = 0,
		Active = 1,
		Imported = 2,
	}
}
