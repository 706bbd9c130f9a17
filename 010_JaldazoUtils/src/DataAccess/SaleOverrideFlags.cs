using System;

namespace Jaldazo.Utils.DataAccess
{
	/// <summary>
	/// =============================================================================
	/// SaleOverrideFlags - Steuert ob ein Artikel als Angebot ausgezeichnet wird, oder nicht.
	/// Diese Flags überschreiben das automatische Preisprüfung für Angebote.
	/// Bisher konnte hier nur IsNotSale gesetzt werden. IsSale wurde neu hinzugefügt.
	/// =============================================================================
	/// </summary>
	public enum SaleOverrideFlags
	{
		/// <summary>
		/// Not marked [Flags]; the members are exclusive, and IsSale | IsNotSale (3) matches no
		/// member.
		/// </summary>
		None = 0,
		IsSale = 1,
		IsNotSale = 2,
	}
}
