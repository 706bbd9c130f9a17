// Stands in for Xamarin.RangeSlider's Android part (not served): the native range slider control and the renderer that gives it to the Forms RangeSlider, so effects on the slider reach it.
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer (typeof (Xamarin.RangeSlider.Forms.RangeSlider), typeof (Xamarin.RangeSlider.Forms.RangeSliderRenderer))]

namespace Xamarin.RangeSlider
{
	public class RangeSliderControl : ImageView
	{
		public RangeSliderControl (Context context) : base (context) { }

		public Color ActiveColor { get; set; }
		public Color DefaultColor { get; set; }
		public float BarHeight { get; private set; }
		public Bitmap ThumbImage { get; private set; }
		public Bitmap ThumbPressedImage { get; private set; }

		public void SetBarHeight (float barHeight) => BarHeight = barHeight;
		public void SetCustomThumbImage (Bitmap image) => ThumbImage = image;
		public void SetCustomThumbPressedImage (Bitmap image) => ThumbPressedImage = image;
	}
}

namespace Xamarin.RangeSlider.Forms
{
	public class RangeSliderRenderer : ViewRenderer<RangeSlider, RangeSliderControl>
	{
		public RangeSliderRenderer (Context context) : base (context) { }

		protected override RangeSliderControl CreateNativeControl () => new RangeSliderControl (Context);
	}
}
