/*
 * Registers the bindable properties of the variation row control. These are a text label, a single
 * variation view model, a list of variations, and four boolean flags for multi-variation state,
 * delivery state display, alternative display mode and premium state. Each property is registered
 * under its property-name string, so XAML bindings and `GetValue`/`SetValue` calls resolve to
 * these static fields.
 */
using System.Collections.Generic;
using Jaldazo.Shop.ViewModels;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public partial class JaldazoVariationRowWithExpander : ContentView
    {
        public static readonly BindableProperty MoreVariationsTextProperty =
            BindableProperty.Create("MoreVariationsText", typeof(string), typeof(JaldazoVariationRowWithExpander));

        public static readonly BindableProperty VariationProperty =
            BindableProperty.Create("Variation", typeof(ProductVariationViewModel), typeof(JaldazoVariationRowWithExpander));

        /// <summary>
        /// Defaults to false, so the row acts as a single-variation row until something binds or
        /// sets this.
        /// </summary>
        public static readonly BindableProperty HasMultiVariationsProperty =
            BindableProperty.Create("HasMultiVariations", typeof(bool), typeof(JaldazoVariationRowWithExpander), false);

        /// <summary>
        /// Defaults to true, unlike the other flags, so delivery state shows unless it is turned
        /// off.
        /// </summary>
        public static readonly BindableProperty ShowDeliveryStateProperty =
            BindableProperty.Create("ShowDeliveryState", typeof(bool), typeof(JaldazoVariationRowWithExpander), true);

        public static readonly BindableProperty AlternativeDisplayModeProperty =
            BindableProperty.Create("AlternativeDisplayMode", typeof(bool), typeof(JaldazoVariationRowWithExpander), false, BindingMode.OneWay);

        public static readonly BindableProperty VariationsProperty =
            BindableProperty.Create("Variations", typeof(List<ProductVariationViewModel>), typeof(JaldazoVariationRowWithExpander));

        /// <summary>
        /// The binding mode is TwoWay, so a binding on this property by default writes changes made
        /// on the control back to its source.
        /// </summary>
        public static readonly BindableProperty IsPremiumProperty =
            BindableProperty.Create("IsPremium", typeof(bool), typeof(bool), false, BindingMode.TwoWay);
    }
}
