/*
 * Kinds of delivery address, each with a Description label and a shorter DefaultValue text;
 * numbering starts at 1, so an uninitialised value (0) matches no member.
 */
using System.ComponentModel;

namespace Jaldazo.Utils.Enums
{
	/// <summary>
	/// =============================================================================
	/// AddressTypes
	/// =============================================================================
	/// </summary>
	public enum AddressTypes
	{
		[Description("Adresse")]
		[DefaultValue("")]
		Default = 1,

		[Description("DHL Packstation")]
		[DefaultValue("Packstation")]
		PackingStation = 2,

		[Description("DHL Postfiliale")]
		[DefaultValue("Postfiliale")]
		PostOffice = 3,

		[Description("Hermes Paketshop")]
		[DefaultValue("Hermes Paketshop")]
		HermesShop = 4,

		/// <summary>
		/// AustrianPackingStation shares its DefaultValue text with PackingStation, and
		/// AustrianPostOffice shares its text with PostOffice, so that text alone cannot tell the
		/// countries apart.
		/// </summary>
		[Description("Post.at Packstation")]
		[DefaultValue("Packstation")]
		AustrianPackingStation = 5,

		[Description("Post.at Postfiliale")]
		[DefaultValue("Postfiliale")]
		AustrianPostOffice = 6,

		[Description("PostNord MyPack Collect")]
		[DefaultValue("MyPack Collect")]
		PostNordServicePoint = 7,
	}
}
