/*
 * Android effect that restyles a range slider when attached: it sets active and default colours, a
 * bar height of 1, and thumb images made from one drawable resource. Thumb sizes are fixed numbers
 * multiplied by the display density, and each image is drawn into a bitmap with a transparent
 * margin before the slider gets it. Detaching does nothing, so the styling stays on the control.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.RangeSlider;

[assembly: ExportEffect(typeof(Jaldazo.XamarinApp.Droid.Effects.RangeSliderEffect), "RangeSliderEffect")]

namespace Jaldazo.XamarinApp.Droid.Effects
{
    public class RangeSliderEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            var color = Xamarin.Forms.Color.FromHex("232321").ToAndroid();
            // The native control must be a RangeSliderControl, or this cast throws.
            var rangeSlider = (RangeSliderControl)Control;
            rangeSlider.ActiveColor = color;
            rangeSlider.DefaultColor = Xamarin.Forms.Color.FromHex("30393939").ToAndroid();
            rangeSlider.SetBarHeight(1);

            var scale = this.GetDisplayDensity();
            // Convert.ToInt16 rounds half to even, so at density 1.5 the values 27.0 and 28.5
            // become 27 and 28.
            var thumbWidth = Convert.ToInt16(this.GetFormsScreenValue(18, scale));
            var thumbHeight = Convert.ToInt16(this.GetFormsScreenValue(19, scale));

            var context = Forms.Context;
            var originalDrawable = context.Resources.GetDrawable(Resource.Drawable.ic_rangeslider_thumb);
            var drawableNormal = ConvertToBitmap(originalDrawable, thumbWidth, thumbHeight);
            rangeSlider.SetCustomThumbImage(drawableNormal);

            rangeSlider.SetCustomThumbPressedImage(drawableNormal);

            // A second copy of the resource is drawn at the larger sizes and replaces the pressed
            // image set just above.
            var originalDrawable2 = context.Resources.GetDrawable(Resource.Drawable.ic_rangeslider_thumb);
            var drawablePressed = ConvertToBitmap(originalDrawable2, Convert.ToInt16(this.GetFormsScreenValue(36, scale)), Convert.ToInt16(this.GetFormsScreenValue(37, scale)));
            rangeSlider.SetCustomThumbPressedImage(drawablePressed);
        }
        private static Bitmap ConvertToBitmap(Drawable drawable, int widthPixels, int heightPixels)
        {
            // Each side gets a 20 pixel transparent margin, so 27 by 28 becomes a 67 by 68 bitmap
            // with the drawable at (20,20)-(47,48).
            var bmp = Bitmap.CreateBitmap(widthPixels + 40, heightPixels + 40, Bitmap.Config.Argb8888);
            var c = new Canvas(bmp);
            drawable.SetBounds(20, 20, widthPixels + 20, heightPixels + 20);
            drawable.Draw(c);
            return bmp;
        }

        private float GetDisplayDensity()
        {
            DisplayMetrics displayMetrics = Android.App.Application.Context.Resources?.DisplayMetrics;
            // Missing resources or metrics give a density of 0, which makes every computed thumb
            // size 0.
            if (displayMetrics == null)
            {
                return 0;
            }

            return displayMetrics.Density;
        }

        private Double GetFormsScreenValue(int androidScreenValue, float displayDensity)
        {
            return androidScreenValue * displayDensity;
        }

        protected override void OnDetached()
        {
        }
    }
}
