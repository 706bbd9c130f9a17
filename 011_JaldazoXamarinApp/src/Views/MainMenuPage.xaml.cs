/*
 * XAML-backed page deriving from PageBase, passing three fixed flags to its base constructor.
 */
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainMenuPage : PageBase
    {
        public MainMenuPage() : base(false, true, false)
        {
            // Builds the page's controls from its XAML, compiled at build time.
            InitializeComponent();
        }
    }
}
