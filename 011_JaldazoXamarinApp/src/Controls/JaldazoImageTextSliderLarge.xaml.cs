/*
 * Copies the text-visibility flag and overlay color from an ImageTextSliderViewModel binding
 * context into this view's properties and announces each change.
 */
using Jaldazo.Shop.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoImageTextSliderLarge : ItemTappedContentView
    {
        public JaldazoImageTextSliderLarge()
        {
            InitializeComponent();
        }

        public bool ShowText { get; set; }

        public string ImageOverlayColor { get; set; }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Other contexts, null included, keep the previous values.
            if (!(BindingContext is ImageTextSliderViewModel item))
            {
                return;
            }
            ShowText = item.ShowText;
            // Plain auto-properties raise no notification themselves, so bindings see new values
            // only through these calls.
            OnPropertyChanged(nameof(ShowText));
            ImageOverlayColor = item.ImageOverlayColor;
            OnPropertyChanged(nameof(ImageOverlayColor));
        }
    }
}
