/*
 * Numbers the kinds of CMS entities, each with a German Description as its display name. The early
 * members are single bits, one is their union, and the later ones count upward from 514 one by
 * one.
 */
using System.ComponentModel;

namespace Jaldazo.BL.DataAccess.Domain
{
   public enum CmsEntityType
   {
      /// <summary>
      /// Values up to CmsImage are distinct powers of two from 1 to 16384, with 4 and 256 not used.
      /// </summary>
      [Description("Bild")]
      Image = 1,

      [Description("HTML")]
      Html = 2,

      [Description("Bilder-Gallerie")]
      PictureGallery = 8,

      [Description("Razor")]
      Razor = 16,

      [Description("Artikel-Bild")]
      ArticleImage = 32,

      [Description("Variations-Bild")]
      VariationImage = 64,

      [Description("Kategorie-Bild")]
      CategoryImage = 128,

      [Description("PartialView")]
      PartialView = 512,

      [Description("Variations-Liste")]
      VariationList = 1024,

      /// <summary>
      /// VariationSet is 1025, the bitwise union of VariationList and Image, so it is not a single
      /// bit but has its own Description.
      /// </summary>
      [Description("Variations-Übersicht")]
      VariationSet = VariationList | Image,

      [Description("Incentive-Bild")]
      IncentiveImage = 2048,

      [Description("Meta")]
      Meta = 4096,

      [Description("HTML-Row")]
      HtmlRow = 8192,

      [Description("CMS-Bild")]
      CmsImage = 16384,

      /// <summary>
      /// From here values rise by one from 514 and overlap the bits above: 514 equals PartialView |
      /// Html and 515 equals PartialView | Html | Image, so these members must be compared by
      /// equality, since HasFlag would match them against the single-bit members.
      /// </summary>
      [Description("App-Row")]
      AppRow = 514,


      [Description("LP-Überschrift")]
      [CmsEntityHelpUrl("https://designsystem.example/p/lp-headline")]
      LPHeadline = 515,

      [Description("Textfeld")]
      TextFieldWithBackground = 516,

      [Description("Aufzählung")]
      TextEnumeration = 517,

	  [Description("LP Header")]
      [CmsEntityHelpUrl("https://designsystem.example/p/lp-header")]
      LPHeader = 518,

      [Description("Kacheln")]
      [CmsEntityHelpUrl("https://designsystem.example/p/tiles")]
      Tiles = 519,

      [Description("Empfehlung")]
      Recommendation = 520,

      [Description("Daten-Variationsliste")]
      DataSourceVariationList = 521,

      [Description("Button Tags")]
      ButtonTags = 522,

      [Description("Such-Tags")]
      SearchTags = 523,

      [Description("Gutscheine")]
      Coupons = 524,

      [Description("YouTube")]
      YouTube = 525,

      [Description("Linke Spalte")]
      LeftColumn = 526,

      [Description("Banner Slider")]
      BannerSlider = 527,

      [Description("LESS")]
      Less = 528,

      [Description("Highlights-Box")]
      HighlightsBox = 529,

      [Description("PDP+ Bild und Artikel")]
      PDPPlusImageAndArticles = 530,

      [Description("PDP+ Empfehlung")]
      PDPPlusRecommendation = 531,

      [Description("PDP+ Tiles")]
      PDPPlusTiles = 532,

	  [Description("Seiten-Menu")]
      SubpagesMenu = 533,

	  [Description("PDP+ Paragraph")]
      PDPPlusParagraph = 534,

	  [Description("PDP+ Text und Bild")]
      PDPPlusImageAndText = 535,

	  /// <summary>
	  /// The Dummy members have no Description, so EnumDescriptionTypeConverter returns their
	  /// member names; together they take 536 and 538 to 557.
	  /// </summary>
	  Dummy536 = 536,

      [Description("App Image")]
	  AppImage = 537,
		
	  Dummy538 = 538,

	  Dummy539 = 539,

	  Dummy540 = 540,

	  Dummy541 = 541,

	  Dummy542 = 542,

	  Dummy543 = 543,

	  Dummy544 = 544,

	  Dummy545 = 545,

	  Dummy546 = 546,

	  Dummy547 = 547,

	  Dummy548 = 548,

	  Dummy549 = 549,

	  Dummy550 = 550,

	  Dummy551 = 551,

	  Dummy552 = 552,

	  Dummy553 = 553,

	  Dummy554 = 554,

	  Dummy555 = 555,

	  Dummy556 = 556,

	  Dummy557 = 557
	}
}
