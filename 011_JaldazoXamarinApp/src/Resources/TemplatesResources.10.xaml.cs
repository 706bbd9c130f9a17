using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Converters;
using Jaldazo.XamarinApp.ViewModels;

namespace Jaldazo.XamarinApp.Resources {
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Resources\\TemplatesResources.xaml")]
    public partial class TemplatesResources : global::Xamarin.Forms.ResourceDictionary {
        /// <summary>
        /// Each key maps a teaser type to a view that is created anew for every item.
        /// </summary>
        private void LoadTeaserTemplates() {
            Add("ArticleImageTemplate", new DataTemplate(() => {
                var view = new JaldazoImageCarousel();
                view.SetBinding(JaldazoImageCarousel.ItemTappedCommandProperty, CreateItemTappedCommandBinding());
                return view;
            }));

            Add("ArticleRequestTeaserTemplate", new DataTemplate(() => {
                var view = new JaldazoProductSlider();
                // Hidden drives both height and visibility, so a hidden slider is collapsed as
                // well as not shown and takes no space in the surrounding layout.
                view.SetBinding(VisualElement.HeightRequestProperty, new Binding("Hidden", converter: FindConverter("BoolToHeightConverter")));
                view.SetBinding(VisualElement.IsVisibleProperty, new Binding("Hidden", converter: FindConverter("inverseBooleanConverter")));
                view.SetBinding(ItemTappedContentView.ItemTappedCommandProperty, CreateItemTappedCommandBinding());
                return view;
            }));

            Add("ArticleRequestButtonSliderTeaserTemplate", new DataTemplate(() => {
                var view = new JaldazoButtonSlider();
                view.SetBinding(ItemTappedContentView.ItemTappedCommandProperty, CreateItemTappedCommandBinding());
                return view;
            }));

            Add("ArticleRequestButtonTeaserTemplate", new DataTemplate(() => {
                var view = new JaldazoButton();
                // Margin is set per button (16 on the sides, 8 below), so stacked button teasers
                // keep the same gap.
                view.SetValue(View.MarginProperty, new Thickness(16.0, 0.0, 16.0, 8.0));
                view.SetBinding(JaldazoButton.ItemTappedCommandProperty, CreateItemTappedCommandBinding());
                view.SetBinding(Button.TextProperty, new Binding("Text"));
                // An empty or unknown Style name falls back to "ButtonLWithBorder" through the
                // converter's DefaultStyle.
                view.SetBinding(VisualElement.StyleProperty, new Binding("Style", converter: new StringToStyleConverter { DefaultStyle = "ButtonLWithBorder" }));
                return view;
            }));

            Add("ArticleRequestMultiLineTextTeaserTemplate", new DataTemplate(() => {
                var view = new JaldazoMultiLineText();
                view.SetBinding(JaldazoMultiLineText.ItemTappedCommandProperty, CreateItemTappedCommandBinding());
                return view;
            }));

            Add("ArticleRequestImageTextSliderTeaserTemplate", new DataTemplate(() => {
                var view = new JaldazoImageTextSlider();
                view.SetBinding(ItemTappedContentView.ItemTappedCommandProperty, CreateItemTappedCommandBinding());
                return view;
            }));

            Add("ArticleRequestImageTextSliderLargeTeaserTemplate", new DataTemplate(() => {
                var view = new JaldazoImageTextSliderLarge();
                view.SetBinding(ItemTappedContentView.ItemTappedCommandProperty, CreateItemTappedCommandBinding());
                return view;
            }));

            Add("ArticleRequestTwoColumnsImageListTeaserTemplate", new DataTemplate(() => {
                var view = new JaldazoTwoColumnsImageList();
                view.SetBinding(ItemTappedContentView.ItemTappedCommandProperty, CreateItemTappedCommandBinding());
                return view;
            }));

            Add("ArticleRequestOrderStateTeaserTemplate", new DataTemplate(() => {
                var view = new JaldazoOrderStateControl();
                view.SetBinding(ItemTappedContentView.ItemTappedCommandProperty, CreateItemTappedCommandBinding());
                return view;
            }));

            Add("ArticleRequestMediaTeaserTemplate", new DataTemplate(() => {
                var view = new JaldazoMediaTeaser();
                view.SetBinding(ItemTappedContentView.ItemTappedCommandProperty, CreateItemTappedCommandBinding());
                return view;
            }));

            Add("ArticleRequestMediaTeaserFullTemplate", new DataTemplate(() => {
                var view = new JaldazoMediaTeaserFull();
                view.SetBinding(ItemTappedContentView.ItemTappedCommandProperty, CreateItemTappedCommandBinding());
                return view;
            }));
        }

        /// <summary>
        /// Each call builds a new binding, because a BindingBase instance can't be shared by
        /// several views; every template gets its own.
        /// </summary>
        private static BindingBase CreateItemTappedCommandBinding() {
            // The source is the nearest ancestor whose BindingContext is a BasePageModel, so taps
            // reach the hosting page's ItemTappedCommand instead of the teaser item that is each
            // view's own BindingContext.
            var sourceExtension = new RelativeSourceExtension { AncestorType = typeof(BasePageModel) };
            // Passing null works here because an AncestorType-only RelativeSourceExtension builds
            // its source without the service provider.
            var source = ((IMarkupExtension<RelativeBindingSource>)sourceExtension).ProvideValue(null);
            return new Binding("ItemTappedCommand", source: source);
        }

        /// <summary>
        /// Looks first in this dictionary, then in the application resources, so a converter
        /// defined locally wins over an app-wide one with the same key. An unknown key throws.
        /// </summary>
        private IValueConverter FindConverter(string key) {
            if (TryGetValue(key, out var value))
                return (IValueConverter)value;
            return (IValueConverter)Application.Current.Resources[key];
        }
    }
}
