/*
 * Code-behind for a popup page deriving from JaldazoPopup, with its layout compiled from XAML.
 */
using Rg.Plugins.Popup.Pages;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChooseGenderPopupPage : Controls.JaldazoPopup
    {
        public ChooseGenderPopupPage()
        {
            // Builds the XAML layout; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
