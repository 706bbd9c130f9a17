/*
 * Code-behind for a XAML-compiled content view; its constructor only loads the declared markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoRectangleWithImage : ContentView
    {
        public JaldazoRectangleWithImage()
        {
            InitializeComponent();
        }
    }
}
