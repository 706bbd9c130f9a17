// Stands in for Xamarin.RangeSlider's Android part (not served): the native range slider control (its thumbs dragged by the user) and the renderer that gives it to the Forms RangeSlider, so effects on the slider reach it and a drag sets its values.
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

		public float SelectedMinValue { get; private set; }
		public float SelectedMaxValue { get; private set; }

		/// <summary>Raised when the user lets go of a thumb.</summary>
		public event System.EventHandler DragCompleted;

		public void SetSelectedMinValue (float value) => SelectedMinValue = value;
		public void SetSelectedMaxValue (float value) => SelectedMaxValue = value;

		/// <summary>The user drags the thumbs to these values and lets go.</summary>
		public void Drag (float lower, float upper)
		{
			SelectedMinValue = lower;
			SelectedMaxValue = upper;
			DragCompleted?.Invoke (this, System.EventArgs.Empty);
		}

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

		/// <summary>The control shows the element's values; a drag sets them (kept inside the range) and tells the element.</summary>
		protected override void OnElementChanged (ElementChangedEventArgs<RangeSlider> e)
		{
			var created = Control == null;
			base.OnElementChanged (e);
			if (created && Control != null)
				Control.DragCompleted += (sender, args) => {
					float lower = Control.SelectedMinValue, upper = Control.SelectedMaxValue;
					Element.LowerValue = System.Math.Max (Element.MinimumValue, System.Math.Min (lower, upper));
					Element.UpperValue = System.Math.Min (Element.MaximumValue, System.Math.Max (lower, upper));
					Element.OnDragCompleted ();
				};
			if (e.NewElement != null)
				UpdateValues ();
		}

		protected override void OnElementPropertyChanged (object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == RangeSlider.LowerValueProperty.PropertyName || e.PropertyName == RangeSlider.UpperValueProperty.PropertyName)
				UpdateValues ();
		}

		void UpdateValues ()
		{
			Control.SetSelectedMinValue (Element.LowerValue);
			Control.SetSelectedMaxValue (Element.UpperValue);
		}
	}
}
