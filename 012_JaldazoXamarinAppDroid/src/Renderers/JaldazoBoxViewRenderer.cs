/*
 * Reports taps on a JaldazoBoxView in Forms coordinates. The renderer registers itself as the
 * touch listener of its native view and scales each touch point from native pixels to the
 * element's size. It calls OnTapped only on the up action.
 */
using Android.Content;
using Android.Views;

using Jaldazo.XamarinApp.Controls;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using Point = Xamarin.Forms.Point;
using AView = Android.Views.View;

[assembly: ExportRenderer(typeof(JaldazoBoxView), typeof(Jaldazo.XamarinApp.Droid.Renderers.JaldazoBoxViewRenderer))]

namespace Jaldazo.XamarinApp.Droid.Renderers
{
	public class JaldazoBoxViewRenderer : BoxRenderer, AView.IOnTouchListener
	{
		JaldazoBoxView _boxView;

		public JaldazoBoxViewRenderer(Context context) : base(context)
		{ }

		public bool OnTouch(AView v, MotionEvent e)
		{
			// Example: native width 300 px, element width 100, touch at 150 px gives a rate of 0.5
			// and an x of 50.
			var rateX = e.GetX() / v.Width;
			var rateY = e.GetY() / v.Height;
			var x = rateX * Element.Width;
			var y = rateY * Element.Height;

			if (e.Action == MotionEventActions.Up)
			{
				_boxView.OnTapped(x, y);
			}

			// Consuming every event keeps the later events of the gesture, including Up, coming to
			// this listener.
			return true;
		}

		protected override void OnElementChanged(ElementChangedEventArgs<BoxView> e)
		{
			base.OnElementChanged(e);

			if (e?.NewElement == null)
			{
				return;
			}

			_boxView = Element as JaldazoBoxView;

			ViewGroup.SetOnTouchListener(null);
			ViewGroup.SetOnTouchListener(this);
		}
	}
}
