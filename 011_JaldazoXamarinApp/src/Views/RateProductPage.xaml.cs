/*
 * Shows a five-star rating picker whose state lives in the bound RateProductPageModel's VM object.
 * Each star's tap handler redraws all five star images, then writes the star count and a
 * translated rating label into the view model. The handlers depend on the XAML-generated
 * Star1–Star5 fields created by the constructor. They also require that the tapped element carries
 * the page model as its binding context.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;


using Jaldazo.XamarinApp.ViewModels;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RateProductPage : PageBase
    {
        

        public RateProductPage() : base(false, false, false)
        {
            // InitializeComponent creates the XAML-named Star1–Star5 elements that every tap
            // handler assigns to, so it has to run before any tap can be handled.
            InitializeComponent();

            SetNavigationImage(HeaderBarNavigationType.Cross);
        }

        /// <summary>
        /// Every handler sets all five images rather than only the tapped one, so lowering a rating
        /// clears the higher stars; going from five stars to one leaves Star2–Star5 on the default
        /// image.
        /// </summary>
        private void Stars1_OnTapped(object sender, EventArgs e)
        {
            Star1.Source = ImageSource.FromFile("stars_l_selected");
            Star2.Source = ImageSource.FromFile("stars_l_default");
            Star3.Source = ImageSource.FromFile("stars_l_default");
            Star4.Source = ImageSource.FromFile("stars_l_default");
            Star5.Source = ImageSource.FromFile("stars_l_default");

            // The sender must be a View whose BindingContext is a RateProductPageModel; otherwise
            // the null-forgiving casts let a null through and the next line throws a
            // NullReferenceException.
            var viewModel = ((sender as View)!.BindingContext as RateProductPageModel)!;
            viewModel.VM.SelectedStars = 1;
            // The translation key embeds the star number, so each count gets its own localized
            // rating text.
            viewModel.VM.SelectedRating = App.LanguageService.Translations["RateProduct_Stars1_SelectedRating"];
        }

        private void Stars2_OnTapped(object sender, EventArgs e)
        {
            Star1.Source = ImageSource.FromFile("stars_l_selected");
            Star2.Source = ImageSource.FromFile("stars_l_selected");
            Star3.Source = ImageSource.FromFile("stars_l_default");
            Star4.Source = ImageSource.FromFile("stars_l_default");
            Star5.Source = ImageSource.FromFile("stars_l_default");

            var viewModel = ((sender as View)!.BindingContext as RateProductPageModel)!;
            viewModel.VM.SelectedStars = 2;
            viewModel.VM.SelectedRating = App.LanguageService.Translations["RateProduct_Stars2_SelectedRating"];
        }

        private void Stars3_OnTapped(object sender, EventArgs e)
        {
            Star1.Source = ImageSource.FromFile("stars_l_selected");
            Star2.Source = ImageSource.FromFile("stars_l_selected");
            Star3.Source = ImageSource.FromFile("stars_l_selected");
            Star4.Source = ImageSource.FromFile("stars_l_default");
            Star5.Source = ImageSource.FromFile("stars_l_default");

            // For example, tapping the third star leaves Star4 and Star5 on the default image and
            // sets SelectedStars to 3.
            var viewModel = ((sender as View)!.BindingContext as RateProductPageModel)!;
            viewModel.VM.SelectedStars = 3;
            viewModel.VM.SelectedRating = App.LanguageService.Translations["RateProduct_Stars3_SelectedRating"];
        }

        private void Stars4_OnTapped(object sender, EventArgs e)
        {
            Star1.Source = ImageSource.FromFile("stars_l_selected");
            Star2.Source = ImageSource.FromFile("stars_l_selected");
            Star3.Source = ImageSource.FromFile("stars_l_selected");
            Star4.Source = ImageSource.FromFile("stars_l_selected");
            Star5.Source = ImageSource.FromFile("stars_l_default");

            var viewModel = ((sender as View)!.BindingContext as RateProductPageModel)!;
            viewModel.VM.SelectedStars = 4;
            viewModel.VM.SelectedRating = App.LanguageService.Translations["RateProduct_Stars4_SelectedRating"];
        }

        private void Stars5_OnTapped(object sender, EventArgs e)
        {
            Star1.Source = ImageSource.FromFile("stars_l_selected");
            Star2.Source = ImageSource.FromFile("stars_l_selected");
            Star3.Source = ImageSource.FromFile("stars_l_selected");
            Star4.Source = ImageSource.FromFile("stars_l_selected");
            Star5.Source = ImageSource.FromFile("stars_l_selected");

            var viewModel = ((sender as View)!.BindingContext as RateProductPageModel)!;
            viewModel.VM.SelectedStars = 5;
            // The count written here matches the images set above only because each handler
            // hard-codes both, so changing one means changing the other.
            viewModel.VM.SelectedRating = App.LanguageService.Translations["RateProduct_Stars5_SelectedRating"];
        }
    }
}
