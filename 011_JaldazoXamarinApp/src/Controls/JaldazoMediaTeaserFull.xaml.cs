/*
 * Fills this tappable teaser's display properties from a MediaTeaserFullViewModel whenever the
 * binding context changes. It then raises property-change events by name so that bindings pick up
 * the new values. Half-size teasers show text at the edge, while full-size ones show it centered.
 */
using System;
using Jaldazo.Shop.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoMediaTeaserFull : ItemTappedContentView
    {
        public int ImageHeight { get; set; } = -1;
        public Aspect ImageAspect { get; set; } = Aspect.AspectFit;

        public JaldazoMediaTeaserFull()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Plain auto-properties that raise no notification themselves; OnBindingContextChanged
        /// assigns them and then notifies.
        /// </summary>
        public bool CenteredTextVisible { get; set; }
        public string CenteredTextMargin { get; set; }
        public string CenteredTextPadding { get; set; }
        public bool CenteredText2Visible { get; set; }
        public bool EdgeTextVisible { get; set; }

        public bool HasMargin { get; set; }
        public bool HalfSize { get; set; }

        public double AspectRatio { get; set; }

        public Thickness GridMargin { get; set; }

        public string ImageOverlayColor { get; set; }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();


            MediaTeaserFullViewModel vm = BindingContext as MediaTeaserFullViewModel;
            // Any other context type, or null, leaves the previous values in place.
            if (vm == null)
                return;

            HasMargin = vm.HasMargin;
            GridMargin = HasMargin ? new Thickness(16, 8, 16, 8) : new Thickness(0, 0, 0, 0);
            HalfSize = vm.Half;
            // Example: Half true with Text "x" gives EdgeTextVisible true and CenteredTextVisible
            // false.
            CenteredTextVisible = !HalfSize && vm.Text != null;
            CenteredText2Visible = !HalfSize && vm.Text2 != null;
            // A second centered line raises the text block with less bottom margin and taller
            // padding.
            CenteredTextMargin = CenteredText2Visible ? "0,0,0,48" : "0,0,0,56";
            CenteredTextPadding = CenteredText2Visible ? "16,16,16,16" : "16,8,16,8";
            EdgeTextVisible = HalfSize && vm.Text != null;
            ImageOverlayColor = vm.ImageOverlayColor;


            // Names must match the property names exactly for bindings to refresh.
            OnPropertyChanged("CenteredTextVisible");
            OnPropertyChanged("CenteredText2Visible");
            OnPropertyChanged("CenteredTextMargin");
            OnPropertyChanged("CenteredTextPadding");
            OnPropertyChanged("EdgeTextVisible");

            OnPropertyChanged("GridMargin");
            OnPropertyChanged("AspectRatio");
            OnPropertyChanged("ImageOverlayColor");
        }
    }
}
