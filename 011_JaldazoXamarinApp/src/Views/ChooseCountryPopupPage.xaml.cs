/*
 * Code-behind for a JaldazoPopup page whose content comes entirely from its compiled XAML markup.
 */
using Jaldazo.XamarinApp.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChooseCountryPopupPage : JaldazoPopup
    {
        public ChooseCountryPopupPage()
        {
            // Builds the controls declared in the XAML.
            InitializeComponent();
        }
    }
}
