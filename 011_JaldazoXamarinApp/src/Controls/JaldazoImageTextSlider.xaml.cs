/*
 * Slider control that, when its binding context is an ImageTextSliderViewModel, copies that
 * model's text flag and overlay color into its own properties and announces each change so
 * bindings can refresh.
 */
using Jaldazo.Shop.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class JaldazoImageTextSlider : ItemTappedContentView
    {
        public JaldazoImageTextSlider()
        {
            InitializeComponent();
        }

        public bool ShowText { get; set; }
        public string ImageOverlayColor { get; set; }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Any other binding context, including null, leaves both properties at their previous
            // values.
            if (!(BindingContext is ImageTextSliderViewModel vModel)) return;

            ShowText = vModel.ShowText;
            // Plain auto-properties raise no notification themselves, so this call is what tells
            // bindings the value changed.
            OnPropertyChanged(nameof(ShowText));

            ImageOverlayColor = vModel.ImageOverlayColor;
            OnPropertyChanged(nameof(ImageOverlayColor));
        }
    }
}
