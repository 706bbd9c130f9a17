/*
 * Declares a compiled XAML page whose constructor loads its markup and then gives the header bar a
 * back navigation image.
 */
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TellAFriendPage : PageBase
    {
        public TellAFriendPage() : base(false, false, false)
        {
            InitializeComponent();

            SetNavigationImage(HeaderBarNavigationType.Back);
        }
    }
}
