/*
 * Code-behind for a Controls.JaldazoPopup page whose XAML is compiled at build time.
 */
#pragma warning disable RCS1032, RCS1059

namespace Jaldazo.XamarinApp.Views
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReturnReasonPopupPage : Controls.JaldazoPopup
    {
        public ReturnReasonPopupPage()
        {
            // Builds the XAML-declared controls; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
