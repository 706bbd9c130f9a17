using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls.Filters
{
    /// <summary>
    /// An empty horizontal gap of the given height, e.g. between grid items.
    /// </summary>
    public class SeparatorHorizontalView : BoxView
    {
        public SeparatorHorizontalView(double height)
        {
            HeightRequest = height;
            Color = Color.Transparent;
        }
    }
}
