/*
 * Chooses a shipping card layout from the view model's ShippingInformationCardType. Each of the
 * seven listed states (ordered, paid, sent, sent with packing station, received, canceled,
 * returned) maps to its own settable template. A null item, or a type value not listed in the
 * switch, yields no template. If a template property was never assigned, its case returns null as
 * well.
 */
using Jaldazo.Shop.ViewModels;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Views.Account.MyOrders
{
    internal class ShippingInformationCardTemplateSelector : DataTemplateSelector
    {
        public DataTemplate OrderedTemplate { get; set; }

        public DataTemplate PaidTemplate { get; set; }

        public DataTemplate SentTemplate { get; set; }

        public DataTemplate SentWithPackingStationTemplate { get; set; }

        public DataTemplate ReceivedTemplate { get; set; }

        public DataTemplate CanceledTemplate { get; set; }

        public DataTemplate ReturnedTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // The item must be a ShippingInformationCardViewModel or null. Null returns no
            // template.
            var shippingInformationCardViewModel = (ShippingInformationCardViewModel)item;
            if (shippingInformationCardViewModel == null)
            {
                return null;
            }

            switch (shippingInformationCardViewModel.ShippingInformationCardType)
            {
                case Shop.ViewModels.ShippingInformationCardType.Ordered:
                    return OrderedTemplate;
                case Shop.ViewModels.ShippingInformationCardType.Paid:
                    return PaidTemplate;
                case Shop.ViewModels.ShippingInformationCardType.Sent:
                    return SentTemplate;
                case Shop.ViewModels.ShippingInformationCardType.SentWithPackingStation:
                    return SentWithPackingStationTemplate;
                case Shop.ViewModels.ShippingInformationCardType.Received:
                    return ReceivedTemplate;
                case Shop.ViewModels.ShippingInformationCardType.Canceled:
                    return CanceledTemplate;
                case Shop.ViewModels.ShippingInformationCardType.Returned:
                    return ReturnedTemplate;
                // Any enum value without a case, for example one added later, gets no template.
                default:
                    return null;
            }
        }
    }
}
