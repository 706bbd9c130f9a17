/*
 * A XAML-defined content view whose code-behind only loads the markup and adds no properties or
 * behaviour.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoDivider : ContentView
    {
        public JaldazoDivider()
        {
            InitializeComponent();
        }
    }
}
