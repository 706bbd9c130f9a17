/*
 * Chooses a row DataTemplate for list items from their view model type, covering order positions,
 * incentives, samples, hints, toasts, coupon input, radio rows, info cards and placeholders. Each
 * template is assigned from outside.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Ui;
using Jaldazo.Shop.ViewModels.ViewModels.Order;
using Jaldazo.Shop.ViewModels.ViewModels.Ui;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Core
{
    public class RowViewModelTemplateSelector : DataTemplateSelector
    {
        public DataTemplate DefaultRowViewModelTemplate { get; set; }

        public DataTemplate HeadRowViewModelTemplate { get; set; }

        public DataTemplate RadioRowViewModelTemplate { get; set; }

        public DataTemplate ApiOrderPositionRowViewModelTemplate { get; set; }

        public DataTemplate ApiIncentiveRowViewModelTemplate { get; set; }

        public DataTemplate ApiSampleRowViewModelTemplate { get; set; }

        public DataTemplate ApiHintRowViewModelTemplate { get; set; }

        public DataTemplate ApiToastViewModelTemplate { get; set; }

        public DataTemplate ApiCouponInputRowViewModelTemplate { get; set; }

        public DataTemplate PlaceholderRowViewModelTemplate { get; set; }

        public DataTemplate ApiIncentiveInfoCartTemplate { get; set; }

        /// <summary>
        /// The checks run in order and the first match wins. DefaultRowViewModel is tested first,
        /// so any type deriving from it gets the default template even if a later check would also
        /// match.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is DefaultRowViewModel)
            {
                return DefaultRowViewModelTemplate;
            }

            if (item is HeaderRowViewModel)
            {
                return HeadRowViewModelTemplate;
            }

            if (item is ApiOrderPositionRowViewModel)
            {
                return ApiOrderPositionRowViewModelTemplate;
            }

            if (item is ApiIncentiveRowViewModel)
            {
                return ApiIncentiveRowViewModelTemplate;
            }

            if (item is ApiSampleRowViewModel)
            {
                return ApiSampleRowViewModelTemplate;
            }

            if (item is ApiToastViewModel)
            {
                return ApiToastViewModelTemplate;
            }

            if (item is ApiHintRowViewModel)
            {
                return ApiHintRowViewModelTemplate;
            }

            if (item is ApiCouponInputRowViewModel)
            {
                return ApiCouponInputRowViewModelTemplate;
            }

            if (item is RadioRowViewModel)
            {
                return RadioRowViewModelTemplate;
            }

            // IncentiveInfoCardViewModel is mapped to the property named
            // ApiIncentiveInfoCartTemplate.
            if (item is IncentiveInfoCardViewModel)
            {
                return ApiIncentiveInfoCartTemplate;
            }

            if (item is PlaceholderRowViewModel)
            {
                return PlaceholderRowViewModelTemplate;
            }

            // Unmatched types and null items get the default row template, which is null if it was
            // never assigned.
            return DefaultRowViewModelTemplate;
        }
    }
}
