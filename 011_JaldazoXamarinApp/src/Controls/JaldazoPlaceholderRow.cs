using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    /// <summary>
    /// An empty row that only takes up space (its height comes from the row's view model).
    /// </summary>
    public class JaldazoPlaceholderRow : ContentView
    {
        public JaldazoPlaceholderRow()
        {
            InputTransparent = true;
        }
    }
}
