namespace Jaldazo.Utils.Security
{
	/// <summary>
	/// =============================================================================
	/// HashAlgorithms
	/// -----------------------------------------------------------------------------
	/// 
	/// Passworthashe: MD5 = 16 Bytes [Jaldazo]; SHA256 = 32 Bytes [Gigant]
	/// Saltwerte: HEX 6 Bytes = 3 Bytes lang, mit Zufallswert gemischt, 6 Zeichen
	/// JaldazoMd5 & GigantSalt => 6bytes /  GigantSha256 => 3bytes
	/// </summary>
	public enum HashAlgorithms
	{
		/// <summary>
		/// Zero means no algorithm is known, for example a record that has no password yet.
		/// </summary>
		NotSet = 0,
		/// <summary>
		/// Values 1 to 5 combine a fast hash with BCRYPT in several ways. They identify how a
		/// stored hash was produced, so they must never be renumbered.
		/// </summary>
		SHA256 = 1,			// ohne Salz, zusätzlich wird dieser Ausdruck im UTF8-Codepage ausgewertet
		MD5_SHA256 = 2,		// mit Salz
		MD5_SHA256_BCRYPT = 3,
		SHA256_BCRYPT = 4,
		BCRYPT = 5,

        // Nicht implementiert --------------------------------
        MD5 = 6,
		/// <summary>
		/// Values 6 to 9 are reserved names; code choosing an algorithm must not select them.
		/// </summary>
		SHA1 = 7,
		SHA384 = 8,
		SHA512 = 9,

	}
}
