using Jaldazo.Utils.DataAccess;
using Jaldazo.Utils.Extensions;
using Jaldazo.BL.DataAccess.Domain;

namespace Jaldazo.Shop.ViewModels
{
    /// <summary>
    /// Paypal oder Paypal Express etc.
    /// </summary>
    public class PaymentMethodInfo : IImageUrl
    {
        /// <summary>
        /// Enthält alternative Zahlungsweise, da mehrere Bankverbindungen bzw. Zahlungsarten (PAY, ..) zu einem Zahlungsart / Gruppe (Paypal) gemappt werden (z.B. in der .ini Datei)
        /// </summary>
        public AvailablePayments PaymentMethod { get; set; }

        /// <inheritdoc/>
        public string ImageUrl { get; set; }
        
        /// <summary>
        /// The single-method PaymentMethodGroup constructor copies this into the group Name. The
        /// list constructor takes a separate group name instead.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Wurden keine Zahlungsarten via EVC angezeigt (Ini), werden die Zahlungsarten zur Auswahl in den Radiobuttons gelistet.
        /// <seealso cref="CheckoutPaymentPageViewModel.IsVisibleCreditcardSelection"/>
        /// </summary>
        public bool ShowInPaymentCloudControl { get; set; }

        /// <summary>
        ///  Gibt Information, ob Zahlungsmöglichkeit erlaubt ist oder auf einer (zuvor erstellten) Blacklist steht
        /// </summary>
        public bool IsPaymentAllowed { get; set; }
    }
}
