/*
 * Shipping providers stored as short values 1 to 8 with display names; with no zero member,
 * default(ShippingProviderType) matches no provider.
 */
using System.ComponentModel;

namespace Jaldazo.BL.DataAccess.Domain
{
    public enum ShippingProviderType : short
    {
        [Description("DHL")]
        DHL = 1,
        [Description("Post AT")]
        PostAT = 2,
      [Description("Hermes")]
	  Hermes = 3,
      [Description("DHL Express")]
      DHLExpress = 4,
      [Description("Hermes Express")]
      HermesExpress = 5,
      [Description("Post Nord")]
      PostNord = 6,
      [Description("7Senders")]
      SevenSenders = 7,
      [Description("Post NL")]
      PostNL = 8

   }
}
