using System;
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LandingPage : PageBase
    {
        public LandingPage()
            : base(false, false, false)
        {
            // Builds both row lists; the LandingPageTemplateSelector resource must be resolvable
            // here.
            InitializeComponent();
        }      

        void JaldazoSingleProduct_Tapped(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Expects the sender to be a JaldazoMultiLineText; any other sender makes the cast yield
        /// null and reading Label throws.
        /// </summary>
        void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            _ = (sender as JaldazoMultiLineText).Label;
        }
    }
}
