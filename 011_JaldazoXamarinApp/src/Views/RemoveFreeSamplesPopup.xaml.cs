/*
 * Code-behind for a popup page based on JaldazoPopup, whose constructor only loads the popup's
 * compiled XAML layout.
 */
using Jaldazo.XamarinApp.Controls;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RemoveFreeSamplesPopup : JaldazoPopup
    {
        public RemoveFreeSamplesPopup()
        {
            // Builds the controls declared in XAML, so none of them exist before this call
            // returns.
            InitializeComponent();
        }
    }
}
