using Jaldazo.BL.DataAccess.Domain;
using System;

namespace Jaldazo.Shop.ViewModels
{
    public class ShippingProviderViewModel : ViewModelBase
    {

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the shipping provider type.
        /// </summary>
        public ShippingProviderType ShippingProviderType { get; set; }

        /// <summary>
        /// Gets or sets the display name used on checkout page
        /// </summary>
        public string NameOnCheckout { get; set; }

        /// <summary>
        /// Gets or sets the display name used on the choose page
        /// </summary>
        public string NameOnChoosePage { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is express.
        /// </summary>
        public bool IsExpress { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether payment method cash on delivery is available or not
        /// </summary>
        public bool CanCashOnDeliver { get; set; }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // This returns only the provider type, so providers sharing a type print alike. Use Id
            // to tell them apart.
            return ShippingProviderType.ToString();
        }
    }
}
