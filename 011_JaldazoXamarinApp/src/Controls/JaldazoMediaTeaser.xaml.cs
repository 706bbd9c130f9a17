/*
 * Turns a MediaTeaserViewModel binding context into layout values for a media teaser view:
 * full-size or half-size text placement, margins, image height, image aspect and overlay color.
 * Every value is recomputed when the binding context changes. Each change is then announced by
 * name so the XAML bindings pick it up.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Converters;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation (XamlCompilationOptions.Compile)]    
    public partial class JaldazoMediaTeaser: ItemTappedContentView
    {
        /// <summary>
        /// A value of -1 means no fixed height. The `new` keyword hides an inherited member of the
        /// same name, so bindings against this type read these values instead.
        /// </summary>
        public new int ImageHeight { get; set; } = -1;
        public new Aspect ImageAspect { get; set; } = Aspect.AspectFill;

        public JaldazoMediaTeaser ()
        {
            InitializeComponent ();
        }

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

            // Any other context type leaves every property at its previous value.
            var viewModel = this.BindingContext as Shop.ViewModels.MediaTeaserViewModel;
            if (viewModel == null)
                return;

            HasMargin = viewModel.HasMargin;
            GridMargin = HasMargin
                ? new Thickness(16, 8, 16, 8)
                : new Thickness(0, 0, 0, 0);
            HalfSize = viewModel.Half;
            CenteredTextVisible = !HalfSize && viewModel.Text != null;
            CenteredText2Visible = !HalfSize && viewModel.Text2 != null;
            // The bottom margin shrinks from 56 to 48 when a second text line is shown, while the
            // vertical padding grows from 8 to 16.
            CenteredTextMargin = CenteredText2Visible ? "0,0,0,48" : "0,0,0,56";
            CenteredTextPadding = CenteredText2Visible ? "16,16,16,16" : "16,8,16,8";
            EdgeTextVisible = HalfSize && viewModel.Text != null;
            // Full-size teasers get a ratio of 1.0, and half-size teasers get 0.
            if (!viewModel.Half)
                AspectRatio = 1.0;
            else
                AspectRatio = 0;
            // Zero or negative heights collapse to -1, so 0 becomes -1 while 200 stays 200.
            ImageHeight = viewModel.ImageHeight <= 0 ? -1 : viewModel.ImageHeight;
            if (viewModel.ImageAspect != null)
            {
                var imgAspect = Aspect.AspectFill;
                // The string is parsed by enum name and is case-sensitive, so "Fill" yields
                // Aspect.Fill.
                Enum.TryParse(viewModel.ImageAspect, out imgAspect);
                ImageAspect = imgAspect;
            }
            ImageOverlayColor = viewModel.ImageOverlayColor;

            // These are plain auto-properties, so bindings refresh only through these explicit
            // notifications. HasMargin and HalfSize are not announced.
            OnPropertyChanged("CenteredTextVisible");
            OnPropertyChanged("CenteredText2Visible");
            OnPropertyChanged("CenteredTextMargin");
            OnPropertyChanged("CenteredTextPadding");
            OnPropertyChanged("EdgeTextVisible");
            OnPropertyChanged("GridMargin");
            OnPropertyChanged("ImageAspect");
            OnPropertyChanged("AspectRatio");
            OnPropertyChanged("ImageHeight");
            OnPropertyChanged("ImageOverlayColor");
        }
    }
}
