using System;
using System.ComponentModel;

namespace Jaldazo.Utils.Enums
{
	/// <summary>
	/// =============================================================================
	/// CmsLanguageType - Sprachkodierung für Sprachübergreifende Inhalte ([EML] Pages)
	/// =============================================================================
	/// </summary>
	[Flags]
	public enum CmsLanguageType
	{
		/// <summary>
		/// Zero carries no bit, so HasFlag(Unspecific) is true for every value; test for it with
		/// equality.
		/// </summary>
		[Description("Neutral")]
		Unspecific = 0,     // Wenn Translation Root-Id, oder DE verwendet wird

		/// <summary>
		/// Content for every language: the other name of Unspecific. GetFlags yields it for every value, so
		/// CmsLanguage leaves it out of the bases and matches it by equality.
		/// </summary>
		All = Unspecific,

		/// <summary>
		/// Every country takes its own power of two, with Czech Republic at 65536 as the highest,
		/// so each new country needs the next free bit.
		/// </summary>
		[Description("Deutschland")]			German = 1,
		[Description("International")]			International = 2,
		[Description("Schweiz")] 				Swiss = 4,
		[Description("Schweden")] 				Swedish = 8,
		[Description("Österreich")]				Austria = 16,

		[Description("Dänemark")] 				Denmark = 32, // 2018-05-09 - Neues DaMa-Dealer-Land Dänemark 29.05.2018
		[Description("Großbritannien")]			GreatBritain = 64, // 2018-07-05 - Neues Dealer-Land Großbritannien 17.07.2018

		[Description("Italien")]				Italy = 128, // 2021-06-02 - Italien CMS items 02.06.2021
		[Description("Frankreich")]				France = 256, // 2021-06-03 - Frankreich CMS items 02.06.2021
		[Description("Spanien")]				Spain = 512, // 2021-06-02 - Spanien CMS items 02.06.2021
   		[Description("Niederlande")]     		Netherlands = 1024,
   		[Description("Belgien")]				Belgium = 2048,
   		[Description("Irland")]					Ireland = 4096,
   		[Description("Finnland")]				Finland = 8192,
   		[Description("Polen")]					Poland = 16384,
   		[Description("Portugal")]				Portugal = 32768,
   		[Description("Tschechien")]				CzechRepublic = 65536,

		/// <summary>
		/// Germany 1 | Austria 16 = 17.
		/// </summary>
		[Description("DA")]						DA = Austria | German, //17
		/// <summary>
		/// 17 | Switzerland 4 = 21.
		/// </summary>
		[Description("DACH")]					DACH = Austria | German | Swiss, //21
		/// <summary>
		/// Int32.MaxValue &amp; ~21 = 2147483647 - 21 = 2147483626. It covers every bit other than
		/// those three, including bits with no country yet, so new countries fall in automatically.
		/// </summary>
		[Description("Nicht-DACH")]				NichtDACH = SelectedAll & ~DACH, // 2147483626
		/// <summary>
		/// International 2 | GreatBritain 64 | Ireland 4096 = 4162.
		/// </summary>
		[Description("Englisch")]				English = International | GreatBritain | Ireland, //4162
		/// <summary>
		/// 1024 | 2048 = 3072.
		/// </summary>
		[Description("Niederländisch")]			Dutch = Netherlands | Belgium, //3072

        /// <summary>
        /// All 31 positive bits are set, so ToString on a combination of the named countries can
        /// also match one of these group names.
        /// </summary>
        [Description("Select All")]				SelectedAll = Int32.MaxValue
	}
}
