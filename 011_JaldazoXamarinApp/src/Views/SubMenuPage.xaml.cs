using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    /// <summary>
    /// View of SubMenuPageModel: a tap on a row runs its MenuClicked with that menu item.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SubMenuPage : PageBase
    {
        public SubMenuPage() : base(false, false, false)
        {
            InitializeComponent();
        }
    }
}
