/*
 * Xamarin.Forms routing effect with no settings, resolved to a platform effect through its id.
 */
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Effects
{
    public class FixiOSCollectionViewCellShiftEffect : RoutingEffect
    {
        public FixiOSCollectionViewCellShiftEffect() : base("Jaldazo.XamarinApp.FixiOSCollectionViewCellShiftEffect")
        {
        }
    }
}
