/*
 * Kinds of document, from invoice through reminders to delivery and return slips.
 */
namespace Jaldazo.Utils.Enums
{
	public enum InvoiceModelType
	{
		Rechnung = 0,

		Zahlungserinnerung = 1,

		Mahnung = 2,

		ZweiteMahnung = 3,

		Lieferschein = 4,

		Proformarechnung = 5,

		OrderConfirmation = 6,

		Avis = 7,

		Retourenschein = 8,
	}
}
