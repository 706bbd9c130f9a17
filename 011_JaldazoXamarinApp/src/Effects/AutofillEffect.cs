/*
 * Xamarin.Forms routing effect carrying an AutoFillEffectType setting, resolved to a platform
 * effect through its id.
 */
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Effects
{
    public class AutofillEffect : RoutingEffect
    {
        public AutoFillEffectType AutoFillEffectType { get; set; }

        public AutofillEffect() : base("Jaldazo.XamarinApp.AutofillEffect")
        {
        }
    }
}
