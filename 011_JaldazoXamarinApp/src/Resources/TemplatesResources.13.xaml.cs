using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Diagnostics;
using Xamarin.Forms.Xaml.Internals;

namespace Jaldazo.XamarinApp.Resources
{
    public partial class TemplatesResources : Xamarin.Forms.ResourceDictionary
    {
        /// <summary>
        /// Takes up no height, so items that should show nothing leave no visible gap.
        /// </summary>
        private sealed class ZeroHeightTemplate
        {
            public ZeroHeightTemplate() { }
            internal object LoadDataTemplate()
            {
                var template = new Xamarin.Forms.BoxView();
                var nameScope = new Xamarin.Forms.Internals.NameScope();
                // The name scope goes on the root element so named lookups inside the template
                // resolve against it.
                global::Xamarin.Forms.Internals.NameScope.SetNameScope((global::Xamarin.Forms.BindableObject)template, nameScope);

                template.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, (double)(0.0));
                return template;
            }

            internal object[] parentValues;
            internal TemplatesResources root;
        }

        /// <summary>
        /// Header of a 6-unit black bar over a centred logo: 6 + 8 + 110 + 8 = 132 units tall in
        /// total.
        /// </summary>
        private sealed class BrandHeaderTemplate
        {
            public BrandHeaderTemplate() { }
            internal object LoadDataTemplate()
            {
                var template = new Xamarin.Forms.BoxView();
                var logoImage = new Xamarin.Forms.Image();
                var stackLayout = new Xamarin.Forms.StackLayout();
                var nameScope = new Xamarin.Forms.Internals.NameScope();
                global::Xamarin.Forms.Internals.NameScope.SetNameScope((global::Xamarin.Forms.BindableObject)stackLayout, nameScope);

                stackLayout.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, (object)(global::Xamarin.Forms.Color.White));
                // Zero spacing keeps the black bar flush against the logo's top margin.
                stackLayout.SetValue(global::Xamarin.Forms.StackLayout.SpacingProperty, (double)(0.0));
                template.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, (double)(6.0));
                // A negative horizontal margin of 2 makes the bar reach 2 units past each side of
                // the layout.
                template.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(-2.0, 0.0));
                template.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, (object)(global::Xamarin.Forms.Color.Black));
                stackLayout.Children.Add(template);

                logoImage.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0.0, 8.0));
                logoImage.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, (double)(110.0));
                logoImage.SetValue(global::Xamarin.Forms.Image.SourceProperty, (new global::Xamarin.Forms.ImageSourceConverter()).ConvertFromInvariantString("chanel"));
                logoImage.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                stackLayout.Children.Add(logoImage);

                return stackLayout;
            }

            internal object[] parentValues;
            internal TemplatesResources root;
        }
    }
}
