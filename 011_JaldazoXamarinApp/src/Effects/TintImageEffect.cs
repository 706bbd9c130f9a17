using System.Linq;
using Jaldazo.XamarinApp.Controls;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Effects
{
    public static class TintImageEffect
    {
        /// <summary>
        /// Tints an image view: replaces any TintImage effect on it with one of the given colour,
        /// which the platform's tint effect applies.
        /// </summary>
        public static void SetTintColor(View view, Color color)
        {
            foreach (var old in view.Effects.OfType<TintImage>().ToList())
                view.Effects.Remove(old);
            view.Effects.Add(new TintImage(color));
        }
    }
}
