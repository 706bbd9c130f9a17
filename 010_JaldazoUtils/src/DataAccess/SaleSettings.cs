using System;

namespace Jaldazo.Utils.DataAccess
{
	/// <summary>
	/// Parameter, um Angebote beurteilen/filtern zu können
	/// </summary>
	public class SaleSettings
	{

		/// <summary>
		/// id der variation
		/// </summary>
		public int IdVariation { get; set; }

		/// <summary>
		/// Flags für die Überschreibung der Angebotsart
		/// </summary>
		public SaleOverrideFlags SaleFlags { get; set; }

		/// <summary>
		/// Flags für die Anzeige der Angebote (Badge im Bild, UVP, ...)
		/// </summary>		
		public SaleDisplayFlags SaleDisplayFlags { get; set; }

		/// <summary>
		/// Entscheidungswert, wann das Produkt im Angebot ist. Wenn attribut gesetzt ist der Wert für diese Variation gültig
		/// </summary>
		public decimal? IsSaleWhenEffectiveDiscountGTE { get; set; }
	}
}
