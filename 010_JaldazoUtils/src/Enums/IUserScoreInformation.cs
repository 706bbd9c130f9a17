/*
 * Exposes a user's read-only invoice and address scoring results.
 */
namespace Jaldazo.Utils.Enums
{
	public interface IUserScoreInformation
	{
		UserScoreInvoiceInfo ScoreInvoiceInfo { get; }
		UserScoreAddressInfo ScoreAddressInfo { get; }
	}
}
