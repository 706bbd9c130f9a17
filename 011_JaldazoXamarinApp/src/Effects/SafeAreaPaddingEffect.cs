/*
 * Parameterless Xamarin.Forms routing effect, resolved to a platform effect by id.
 */
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Effects
{
    public class SafeAreaPaddingEffect : RoutingEffect
    {
        public SafeAreaPaddingEffect() : base("Jaldazo.XamarinApp.SafeAreaPaddingEffect")
        {
        }
    }
}
