/*
 * Code-behind for a content view whose layout comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoIncentiveCardSmall : ContentView
    {
        public JaldazoIncentiveCardSmall()
        {
            // Builds the children declared in the paired XAML; named elements stay null before
            // this call.
            InitializeComponent();
        }

    }
}
