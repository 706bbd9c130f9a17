/*
 * Invoice-purchase verdict of a credit assessment, stored as a byte; values rise from Rechnung_Ja
 * (1) to Schlecht (12), and Nicht_Verfügbar sits apart at 50.
 */
namespace Jaldazo.Utils.Enums
{
	/// <summary>
	/// =============================================================================
	/// UserCreditAssessment
	/// =============================================================================
	/// </summary>
	public enum UserScoreInvoiceInfo : byte
	{
		Nicht_gesetzt = 0,
		Rechnung_Ja = 1,
		Rechnung_Vielleicht = 4,
		Rechnung_Nein = 6,
		Kritisch = 8,
		Schlecht = 12,
		Nicht_Verfügbar = 50,
	}
}
