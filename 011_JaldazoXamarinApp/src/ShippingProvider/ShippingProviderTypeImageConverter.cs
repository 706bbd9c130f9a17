namespace Jaldazo.XamarinApp.ShippingProvider
{
    using Jaldazo.BL.DataAccess.Domain;
    using System;
    using System.Globalization;

    using Xamarin.Forms;

    /// <summary>
    /// Конвертирует тип шипиннг провайдера в иконку.
    /// </summary>
    internal sealed class ShippingProviderTypeImageConverter : IValueConverter
    {
        /// <summary>
        /// Конвертирует значение в иконку.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or non-ShippingProviderType value falls through to null rather than throwing.
            if (value is ShippingProviderType shippingProviderType)
            {
                switch (shippingProviderType)
                {
                    case ShippingProviderType.DHL:
                        return "dhl";

                    case ShippingProviderType.DHLExpress:
                        return "dhlexpress";

                    // Both Hermes variants share one icon, as do PackingStation and
                    // PostOffice in the address converter.
                    case ShippingProviderType.Hermes:
                    case ShippingProviderType.HermesExpress:
                        return "hermes";

                    case ShippingProviderType.PostNord:
                        return "postnord";

                    case ShippingProviderType.PostAT:
                        return "postat";
                }
            }

            // Providers without a case, or unmatched input, get no icon.
            return null;
        }

        /// <summary>
        /// Для конвертора не используется.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only; the binding source is never written back.
            return Binding.DoNothing;
        }
    }
}
