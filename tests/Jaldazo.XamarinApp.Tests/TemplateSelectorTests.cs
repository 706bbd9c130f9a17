/*
 * Checks which DataTemplate property each of the two template selectors returns for a given item
 * type. For each case, every public property of type DataTemplate gets its own new DataTemplate.
 * SelectTemplate is then called with a new instance of the item type. The test looks up, by
 * reference, the one property that holds the returned template and compares its name with the
 * expected one. A null item, and types a selector does not handle, such as HeaderRowViewModel on
 * the landing selector, are expected to fall back to the default row template.
 */
using System;
using System.Linq;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Ui;
using Jaldazo.Shop.ViewModels.ViewModels.Order;
using Jaldazo.Shop.ViewModels.ViewModels.Ui;
using Jaldazo.XamarinApp.Core;
using Xamarin.Forms;
using Xunit;

namespace Jaldazo.XamarinApp.Tests
{
    public class TemplateSelectorTests
    {
        /// <summary>
        /// These names are the InlineData keys and also decide which selector is built.
        /// </summary>
        const string Landing = nameof(LandingPageTemplateSelector), Row = nameof(RowViewModelTemplateSelector);

        /// <summary>Every template property holds its own DataTemplate; the item's type must pick the named one
        /// (derived types such as the large slider, the teaser and the toast ahead of their bases).</summary>
        [Theory]
        [InlineData(Landing, typeof(SearchBarViewModel), "SearchBarTemplate")]
        [InlineData(Landing, typeof(DefaultRowViewModel), "DefaultRowViewModelTemplate")]
        [InlineData(Landing, typeof(MainMenuRowViewModel), "MenuRowTemplate")]
        [InlineData(Landing, typeof(ProductViewModel), "ProductTemplate")]
        [InlineData(Landing, typeof(TwoProductViewModel), "TwoProductTemplate")]
        [InlineData(Landing, typeof(ProductCarouselViewModel), "ProductCarouselTemplate")]
        [InlineData(Landing, typeof(ProductSliderViewModel), "ProductSliderTemplate")]
        [InlineData(Landing, typeof(ButtonListViewModel), "ButtonSliderTemplate")]
        [InlineData(Landing, typeof(ButtonViewModel), "ButtonTemplate")]
        [InlineData(Landing, typeof(ImageCarouselViewModel), "ImageCourouselTemplate")]
        [InlineData(Landing, typeof(MultiLineTextViewModel), "MultiLineTextTemplate")]
        [InlineData(Landing, typeof(ImageTextSliderLargeViewModel), "ImageTextSliderLargeTemplate")]
        [InlineData(Landing, typeof(ImageTextSliderViewModel), "ImageTextSliderTemplate")]
        [InlineData(Landing, typeof(MediaTeaserViewModel), "MediaTeaserTemplate")]
        [InlineData(Landing, typeof(MediaTeaserFullViewModel), "MediaTeaserFullTemplate")]
        [InlineData(Landing, typeof(TwoImageColumnsListViewModel), "TwoImageColumnsListTemplate")]
        [InlineData(Landing, typeof(OrderStateViewModel), "OrderStateTemplateTemplate")]
        [InlineData(Landing, typeof(ImageViewModel), "ImageTemplate")]
        [InlineData(Landing, typeof(TransparentAreaViewModel), "TransparentAreaTempate")]
        [InlineData(Landing, typeof(FilterControlViewModel), "FilterControlTemplate")]
        [InlineData(Landing, typeof(NoResultsFoundViewModel), "NoResultsFoundTemplate")]
        [InlineData(Landing, typeof(HeaderRowViewModel), "DefaultRowViewModelTemplate")]
        [InlineData(Landing, null, "DefaultRowViewModelTemplate")]
        [InlineData(Row, typeof(DefaultRowViewModel), "DefaultRowViewModelTemplate")]
        [InlineData(Row, typeof(HeaderRowViewModel), "HeadRowViewModelTemplate")]
        [InlineData(Row, typeof(ApiOrderPositionRowViewModel), "ApiOrderPositionRowViewModelTemplate")]
        [InlineData(Row, typeof(ApiIncentiveRowViewModel), "ApiIncentiveRowViewModelTemplate")]
        [InlineData(Row, typeof(ApiSampleRowViewModel), "ApiSampleRowViewModelTemplate")]
        [InlineData(Row, typeof(ApiToastViewModel), "ApiToastViewModelTemplate")]
        [InlineData(Row, typeof(ApiHintRowViewModel), "ApiHintRowViewModelTemplate")]
        [InlineData(Row, typeof(ApiCouponInputRowViewModel), "ApiCouponInputRowViewModelTemplate")]
        [InlineData(Row, typeof(RadioRowViewModel), "RadioRowViewModelTemplate")]
        [InlineData(Row, typeof(IncentiveInfoCardViewModel), "ApiIncentiveInfoCartTemplate")]
        [InlineData(Row, typeof(PlaceholderRowViewModel), "PlaceholderRowViewModelTemplate")]
        [InlineData(Row, typeof(ProductViewModel), "DefaultRowViewModelTemplate")]
        [InlineData(Row, null, "DefaultRowViewModelTemplate")]
        public void SelectorPicksTheTemplateOfTheItemsType(string selectorName, Type itemType, string expected)
        {
            // The cast gives both branches of the conditional one type.
            var selector = selectorName == Landing ? new LandingPageTemplateSelector() : (DataTemplateSelector)new RowViewModelTemplateSelector();
            // Only DataTemplate-typed properties are filled, so properties of other types keep
            // their defaults.
            var properties = selector.GetType().GetProperties().Where(p => p.PropertyType == typeof(DataTemplate)).ToList();
            // Each property gets a separate instance, so a returned template matches exactly one
            // property.
            properties.ForEach(p => p.SetValue(selector, new DataTemplate()));

            // Activator needs a parameterless constructor for each item type; a null type sends a
            // null item, and the container is null.
            var template = selector.SelectTemplate(itemType == null ? null : Activator.CreateInstance(itemType), null);

            // GetValue returns object, so == compares references, and Single throws if no property
            // or more than one holds the returned template.
            Assert.Equal(expected, properties.Single(p => p.GetValue(selector) == template).Name);
        }
    }
}
