/*
 * Numbers the kinds of order positions 0 to 13, each with a German Description for display; NotSet
 * is 0, the default value of the type.
 */
using System.ComponentModel;

namespace Jaldazo.BL.DataAccess.Domain
{
   public enum PositionType
   {
      [Description("Nicht gesetzt")]
      NotSet = 0,
      [Description("Normale Position")]
      NormalPosition = 1,
      [Description("Incentive")]
      Incentive = 2,
      /// <summary>
      /// Here the Description differs from the member name, so code looking for the display text
      /// has to read the attribute, not ToString.
      /// </summary>
      [Description("Duftproben")]
      Examples = 3,
      [Description("Manueller Artikel")]
      ManualArticle = 4,
      [Description("Mahngebühr")]
      DunningFee = 5,//Mahngebühr
      [Description("Versandkosten")]
      ShippingCosts = 6,
      [Description("Geschenkverpackung")]
      GiftwrapSet = 7, //Geschenkverpackung
      [Description("Gutschrift")]
      RefundPosition = 8,// Gutschrift
      [Description("Rücklastschrift")]
      BackDebit = 9,// Rücklastschrift
      [Description("manuelle Rechnung")]
      ManualInvoice = 10,// manuelle Rechnung
      /// <summary>
      /// The Description and the trailing comment differ; attribute-based conversion such as
      /// EnumDescriptionTypeConverter returns the Description text.
      /// </summary>
      [Description("Incentive mit eindeutigen Code")]
      IncentiveWithCode = 11,// Incentive mit dynamischen Code
      [Description("Virt. Geschenkkarte")]
      VirtualDynamicGiftCard = 12,// Virtuelle Geschenkkarte
      [Description("Premium Subscription")]
      PremiumSubscription = 13// Premium Subscription
   }
}
