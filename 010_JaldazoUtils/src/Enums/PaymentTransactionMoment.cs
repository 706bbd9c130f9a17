namespace Jaldazo.Utils.Enums
{
	/// <summary>
	/// =============================================================================
	/// PaymentTransactionMoment
	/// =============================================================================
	/// Enum values are in-sync with the database.
	/// -----------------------------------------------------------------------------
	/// </summary>
	/// <remarks>
	/// 1 = Bestellung aufgegeben  			=(> als dies bekannt wird, wählt der Kunde seine Versandart und sieht so erstmalig eine Versandkostenvorschau für seine Bestellung. (=> ConfirmOrderAction)
	/// 2 = vor Versand/Packung    			=(> nach Packen der Waren wird die kürzlich aktualisierte Versandkosten in das System gesetzt.
	/// 3 = nach Versand/Packung   			=(> als die Packung als final gilt (bevor der Versandschein gedruckt wird). Von hier aus können wir einen Versandhinweis mit Infos zur Sendung/Tracking an den Kunden senden.
	/// 4 = bei Lieferung/Zustellung 		=(> mit dem ersten Scan bei DHL können wir sagen, dass der Kunde das Paket bekommen hat
	/// 5 = nach Lieferung/Zustellung  	=(> mit dem ersten Scan bei DHL + X Tage, können wir sicher sagen, dass der Kunde das Paket bekommen hat und um eine Bewertung bitten.
	/// </remarks>
	public enum PaymentTransactionMoment : byte
	{
		/// <summary>
		/// Declared first but valued 6, the highest. The values follow the database, not the order
		/// of the steps, so compare the moments by meaning rather than by number.
		/// </summary>
		CheckoutStep3 = 6,			// Schnitt 2018_4 - Situation, das Payment-Proivder nur im 3. Schritt feststeht!
		/// <summary>
		/// Values 1 to 5 match the list in the remarks above; value 6 was added later for the
		/// checkout step.
		/// </summary>
		OrderPlaced = 1,			// Schnitt 2019_2 - SepaPrenote (aktuell), GigantDataService.asmx, Method: SetMarkerOrderAsPrinted
		RightBeforeShipping = 2,	// DGW_SHIP (SinglePacking, BulkshipPacking), DGW_NEWSLETTER (Cron) // vor Packen/Versand
		/// <summary>
		/// The values must stay in step with the database, so none may be renumbered, even when
		/// unused.
		/// </summary>
		RightAfterShipping = 3,		// aktuell gar nicht verwendet -> nach Packen/Versand (Statistik?) // nach Packen/Versand
		OnDelivery = 4,				// DGW_ORDER_NOTIFY // Verschiffung am Bsp. DHL
		AfterDelivery = 5,			// DGW_RATING_MAIL, [DGW_BRINGMARKENBACK] aktuell gar nicht verwendet // nach Zustellung
	}
}
