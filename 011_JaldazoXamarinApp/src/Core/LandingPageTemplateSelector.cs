/*
 * Chooses a landing-page DataTemplate for each item from its view model type. Every template is a
 * property assigned from outside, typically in XAML.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Ui;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Core
{
    public class LandingPageTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Any template property that is never assigned stays null, and the selector then returns
        /// null for the matching items.
        /// </summary>
        public DataTemplate DefaultRowViewModelTemplate { get; set; }
        public DataTemplate ProductTemplate { get; set; }

        public DataTemplate MenuRowTemplate { get; set; }

        public DataTemplate TwoProductTemplate { get; set; }

        public DataTemplate ImageCourouselTemplate { get; set; }

        public DataTemplate ProductCarouselTemplate { get; set; }

        public DataTemplate ProductSliderTemplate { get; set; }

        public DataTemplate ButtonSliderTemplate { get; set; }

        public DataTemplate MultiLineTextTemplate { get; set; }

        public DataTemplate ImageTextSliderTemplate { get; set; }

        public DataTemplate ImageTextSliderLargeTemplate { get; set; }

        public DataTemplate ButtonTemplate { get; set; }

        public DataTemplate TwoImageColumnsListTemplate { get; set; }

        public DataTemplate OrderStateTemplateTemplate { get; set; }

        public DataTemplate MediaTeaserTemplate { get; set; }

        public DataTemplate SearchBarTemplate { get; set; }

        public DataTemplate NoResultsFoundTemplate { get; set; }

        public DataTemplate MediaTeaserFullTemplate { get; set; }

        public DataTemplate ImageTemplate { get; set; }

        public DataTemplate TransparentAreaTempate { get; set; }

        public DataTemplate FilterControlTemplate { get; set; }

        /// <summary>
        /// The checks run top to bottom and the first "is" match wins. When one view model type
        /// derives from another, its position in this list decides which template it gets. A null
        /// item matches no check and falls through to the default template.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is SearchBarViewModel)
            {
                return SearchBarTemplate;
            }
            if (item is DefaultRowViewModel)
            {
                return DefaultRowViewModelTemplate;
            }
            if (item is MainMenuRowViewModel)
            {
                return MenuRowTemplate;
            }
            if (item is ProductViewModel)
            {
                return ProductTemplate;
            }
            if (item is TwoProductViewModel)
            {
                return TwoProductTemplate;
            }
            if (item is ProductCarouselViewModel)
            {
                return ProductCarouselTemplate;
            }
            if (item is ProductSliderViewModel)
            {
                return ProductSliderTemplate;
            }
            // ButtonListViewModel is tested before ButtonViewModel, so a list of buttons is never
            // handed the single-button template.
            if (item is ButtonListViewModel)
            {
                return ButtonSliderTemplate;
            }
            if (item is ButtonViewModel)
            {
                return ButtonTemplate;
            }
            if (item is ImageCarouselViewModel)
            {
                return ImageCourouselTemplate;
            }
            if (item is MultiLineTextViewModel)
            {
                return MultiLineTextTemplate;
            }
            // The large slider is tested before the plain slider, so a type matching both gets the
            // large template.
            if (item is ImageTextSliderLargeViewModel)
            {
                return ImageTextSliderLargeTemplate;
            }
            if (item is ImageTextSliderViewModel)
            {
                return ImageTextSliderTemplate;
            }
            if (item is MediaTeaserViewModel)
            {
                return MediaTeaserTemplate;
            }
            if (item is MediaTeaserFullViewModel)
            {
                return MediaTeaserFullTemplate;
            }
            if (item is TwoImageColumnsListViewModel)
            {
                return TwoImageColumnsListTemplate;
            }
            if (item is OrderStateViewModel)
            {
                return OrderStateTemplateTemplate;
            }
            if (item is ImageViewModel)
            {
                return ImageTemplate;
            }
            if (item is TransparentAreaViewModel)
            {
                return TransparentAreaTempate;
            }
            if (item is FilterControlViewModel)
            {
                return FilterControlTemplate;
            }
            if (item is NoResultsFoundViewModel)
            {
                return NoResultsFoundTemplate;
            }

            // Unknown item types and null items share the default row template rather than
            // failing.
            return DefaultRowViewModelTemplate;
        }
    }
}
