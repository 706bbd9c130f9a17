using Jaldazo.BL.DataAccess.Domain;
using Jaldazo.Utils.Extensions;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Jaldazo.Shop.ViewModels
{
    /// <summary>
    /// Gruppiert die <see cref="PaymentMethodInfo"/> im PaymentmethodCloud-Control. Wenn mehrere Zahlungsarten unter <see cref="HeadLineAvailablePayments"/>
    /// eingetragen sind, gibt es immer nur eine <see cref="PaymentMethodInfo"/> je Gruppe, aber unter Umständen eine oder mehrere <see cref="AvailablePayments"/>.
    /// </summary>
    public class PaymentMethodGroup : ViewModelBase
    {
        /// <summary>
        /// Leaves Name and PaymentMethods null and IsPaymentAllowed false.
        /// </summary>
        public PaymentMethodGroup()
        {
        }

        /// <summary>
        /// Single-method group: one image, one payment method, and the method's own allowed flag.
        /// </summary>
        public PaymentMethodGroup(PaymentMethodInfo paymentMethod)
        {
            Name = paymentMethod.Name;
            ImageUrls.Add(paymentMethod.ImageUrl);
            IsPaymentAllowed = paymentMethod.IsPaymentAllowed;
            PaymentMethods = new List<AvailablePayments> { paymentMethod.PaymentMethod };
        }

        /// <summary>
        /// Image order follows the input order, and duplicate URLs are kept. An empty list gives an
        /// empty PaymentMethods list and a group that is not allowed.
        /// </summary>
        public PaymentMethodGroup(string name, List<PaymentMethodInfo> paymentMethods)
        {
            Name = name;
            ImageUrls.AddRange(paymentMethods.Select(pm => pm.ImageUrl));
            PaymentMethods = paymentMethods.Select(pm => pm.PaymentMethod).ToList();

            bool isAllowed = false;
            // Equivalent to Any(): one allowed method is enough to make the whole group allowed.
            foreach (var pm in paymentMethods)
            {
                //Wenn Zahlungsart nicht in BAN/BLacklist, setze Gruppe auf erlaubt, 
                //es reicht wenn eine Zahlungsart erlaubt ist, im Checkout wird vom Benutzer
                //die Zahlungsart mit Radiobutton ausgewählt
                if (pm.IsPaymentAllowed)
                {
                    isAllowed = true;
                }
            }

            IsPaymentAllowed = isAllowed;
        }

        /// <summary>
        /// Sammlung aller Header/Gruppen Bilder im PaymentWithMethodsControl
        /// </summary>
        public ObservableCollection<string> ImageUrls { get; } = new ObservableCollection<string>();

        public string Name { get; set; }

        /// <summary>
        /// Enthält alle Zahlungsarten für eine Zahlungsgruppe. Wird die Gruppe ausgewählt,
        /// wird die erste Zahlungsart aus der Liste der zugeordneten Zahlungsarten zum auslösen verwendet.
        /// Die Einzelauswahl für den Benutzer gibt es in diesem Fall nicht mehr.
        /// </summary>
        public IReadOnlyList<AvailablePayments> PaymentMethods { get; set; }

        /// <summary>
        /// Wenn dieser Wert <see langword="true"/> ist, kann die Zahlungsart ausgewählt werden.
        /// Die eingestellten Zahlungsmöglichkeiten verhalten sich je Webshop/Bankverbindung unterschiedlich.
        /// </summary>
        public bool IsPaymentAllowed { get; set; }

        /// <summary>
        /// Returns Name as is, which may be null.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
