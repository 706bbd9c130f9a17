/*
 * Parameterless Xamarin.Forms routing effect, resolved per platform through its id.
 */
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Effects
{
    public class NoShiftEffect : RoutingEffect
    {
        public NoShiftEffect() : base("Jaldazo.XamarinApp.NoShiftEffect")
        {
        }
    }
}
