/*
 * Code-behind for a XAML-compiled content view; it adds no behaviour beyond loading its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoProgressIndicator : ContentView
    {
        public JaldazoProgressIndicator()
        {
            InitializeComponent();
        }
    }
}
