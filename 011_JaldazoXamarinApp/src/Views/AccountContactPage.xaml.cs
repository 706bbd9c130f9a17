/*
 * Code-behind for a compiled XAML page that builds its layout and then shows a cross as its header
 * bar navigation image.
 */
using Jaldazo.Utils.Base;
using Jaldazo.XamarinApp.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountContactPage
    {
        public AccountContactPage() : base(false, false, false)
        {
            // Creates the controls declared in the matching XAML file.
            InitializeComponent();

            SetNavigationImage(ViewModels.HeaderBarNavigationType.Cross);
        }
    }
}
