/*
 * Tints an Android image view with the colour of the TintImage effect on the element. It uses a
 * source-in colour filter, so the image's pixels take the tint while keeping their own alpha. Any
 * exception while attaching is swallowed, and detaching leaves the filter in place.
 */
using System;
using System.Linq;
using Jaldazo.XamarinApp.Controls;
using Android.Graphics;
using Android.Widget;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using PlatformEffect = Xamarin.Forms.Platform.Android.PlatformEffect;

[assembly: Xamarin.Forms.ExportEffect(typeof(Jaldazo.XamarinApp.Droid.Effects.TintImageImpl), "TintImage")]

namespace Jaldazo.XamarinApp.Droid.Effects
{
    /// <summary>
    ///  https://docs.microsoft.com/en-us/xamarin/xamarin-forms/app-fundamentals/effects/advanced
    /// </summary>
    public class TintImageImpl : PlatformEffect
    {
        protected override void OnAttached()
        {
            try
            {
                var effect = (TintImage)Element.Effects.FirstOrDefault(e => e is TintImage);

                // Nothing is applied when the element has no TintImage effect or the native
                // control is not an ImageView.
                if (effect == null || !(Control is ImageView))
                {
                    return;
                }

                Android.Widget.ImageView androidImageView = (Android.Widget.ImageView)Control;
                Android.Graphics.PorterDuffColorFilter filter =
                    new Android.Graphics.PorterDuffColorFilter(
                        effect.TintColor.ToAndroid(),
                        PorterDuff.Mode.SrcIn);
                androidImageView.SetColorFilter(filter);
            }
            catch (Exception)
            {
                // ignored
            }
        }

        protected override void OnDetached()
        {
        }
    }
}
