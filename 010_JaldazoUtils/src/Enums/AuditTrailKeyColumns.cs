using System;

namespace Jaldazo.Utils.Enums
{
	/// <summary>
	/// -----------------------------------------------------------------------------
	/// Diese Klasse dient als Referenz, welche Spalten (Schlüsselspalten/PK) für AT üblich sind.
	/// Undefiniert bedeutet, dass noch keine Info vorliegt.
	/// -----------------------------------------------------------------------------
	/// Vorgehensweise zum Einfügen von neuen Spalten:
	/// 1. AT-Modul: Datenbank-Zugriff erstellen/ändern. AT-Modul kompilieren und als ODR zurückspielen.
	/// 2. [EML] Pages (8211 EML Audit Trail) upload + publish
	/// 3. [EML] Pages (8211 EML Audit Trail) --> EmlAuditTrail.exe über upload starten
	/// Neue Schlüsselspalten werden aus den Artikeln gelesen anstatt ohne diese auf das Standard-Audit-Trail.
	/// </summary>
	public static class AuditTrailKeyColumns
	{
		/// <summary>
		/// The values equal the constant names and serve as column names, so renaming a value
		/// changes the column being referred to.
		/// </summary>
		public const String CmsId = "CmsId";
		public const String Flags = "Flags";
		public const String ID = "ID";

		// Referenz-Spalten: Beginnen entsprechend dem Namen der Tabelle mit einem Großbuchstaben
		public const String ID_Article = "ID_Article";
		public const String ID_Category = "ID_Category";
		public const String ID_Language = "ID_Language";
		public const String ID_Variation = "ID_Variation";

		public const String Language = "Language";
		/// <summary>
		/// Used together with Language to identify a single translated field.
		/// </summary>
		public const String Translation_Field = "Translation_Field";

		public const String ReferencedId = "ReferencedId";
		public const String RenderFlags = "RenderFlags";
	}
}
