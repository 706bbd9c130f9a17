/*
 * Code-behind for a XAML resource dictionary whose entries InitializeComponent loads at
 * construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Resources
{
    public partial class StyleResources : ResourceDictionary
    {
        public StyleResources()
        {
            InitializeComponent();
        }
    }
}
