/*
 * Shows one product variation row as a Xamarin.Forms view whose inputs are bindable properties, so
 * a parent page can bind the variation data, its list, the display flags and the label text. The
 * private tap handler re-raises a public event, with this view as the sender.
 */
using Jaldazo.Shop.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoVariationRowWithExpander : ContentView
    {
        public JaldazoVariationRowWithExpander()
        {
            // Loads the compiled XAML layout.
            InitializeComponent();
        }

        /// <summary>
        /// Each property is backed by a bindable property through GetValue and SetValue, so XAML
        /// bindings and styles can set it.
        /// </summary>
        public string MoreVariationsText
        {
            get => (string)GetValue(MoreVariationsTextProperty);
            set => SetValue(MoreVariationsTextProperty, value);
        }

        public ProductVariationViewModel Variation
        {
            get => (ProductVariationViewModel)GetValue(VariationProperty);
            set => SetValue(VariationProperty, value);
        }

        public bool HasMultiVariations
        {
            get => (bool)GetValue(HasMultiVariationsProperty);
            set => SetValue(HasMultiVariationsProperty, value);
        }

        public bool ShowDeliveryState
        {
            get => (bool)GetValue(ShowDeliveryStateProperty);
            set => SetValue(ShowDeliveryStateProperty, value);
        }

        public bool AlternativeDisplayMode
        {
            get => (bool)GetValue(AlternativeDisplayModeProperty);
            set => SetValue(AlternativeDisplayModeProperty, value);
        }

        /// <summary>
        /// Only assigning a new list counts as a property change, because a plain List gives no
        /// notice when items are added or removed.
        /// </summary>
        public System.Collections.Generic.List<ProductVariationViewModel> Variations
        {
            get => (System.Collections.Generic.List<ProductVariationViewModel>)GetValue(VariationsProperty);
            set => SetValue(VariationsProperty, value);
        }

        public event System.EventHandler<System.EventArgs> ShowMoreVariationsTapped;

        private void ShowMoreVariationsTappedCommand(object sender, System.EventArgs e)
        {
            // If nothing has subscribed, the tap does nothing.
            ShowMoreVariationsTapped?.Invoke(this, e);
        }

        public bool IsPremium
        {
            get => (bool)GetValue(IsPremiumProperty);
            set => SetValue(IsPremiumProperty, value);
        }
    }
}
