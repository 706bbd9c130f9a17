/*
 * Defines a routing effect that passes a fixed tint color to the platform effect resolved from its
 * identifier.
 */
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public class TintImage : RoutingEffect
    {
        public Color TintColor { get; private set; }
        public TintImage(Color color) : base("Jaldazo.XamarinApp.TintImage")
        {  
            TintColor = color;
        }
    }
}
