using System.ComponentModel;
using FreshMvvm;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Controls.Badge;
using Jaldazo.XamarinApp.ViewModels;

namespace Jaldazo.XamarinApp.Views
{
    [DesignTimeVisible(false)]
    public partial class WishlistPage : PageBase
    {
        public WishlistPage() : base(false, false, false)
        {
            // Loads the XAML layout; until it runs, the page has no product list, footer buttons
            // or badge.
            InitializeComponent();
        }
    }
}
