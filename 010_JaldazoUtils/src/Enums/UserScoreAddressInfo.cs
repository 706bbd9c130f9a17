/*
 * Address check result of a credit assessment, stored as a byte; the values are not consecutive,
 * so casting any other byte gives an unnamed value, and Nicht_Verfügbar sits apart at 50.
 */
namespace Jaldazo.Utils.Enums
{
	/// <summary>
	/// =============================================================================
	/// UserCreditAssessment
	/// =============================================================================
	/// </summary>
	public enum UserScoreAddressInfo : byte
	{
		Nicht_gesetzt = 0,
		Person_unbekannt = 1,
		Person_unbekannt_Adresse_bekannt = 3,

		Person_bekannt_Adresse_bekannt = 6,
		Person_Anschrift_abweichend = 9,
		Mehrere_Personen_bekannt = 12,

		Nicht_Verfügbar = 50,
	}
}
