/*
 * Lets a JaldazoScrollView switch scrolling off. While ScollingDisabled is true, both interception
 * and touch handling return false, so touches go to the children and the view does not scroll.
 */
using Android.Content;
using Android.Views;

using Jaldazo.XamarinApp.Controls;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using Point = Android.Graphics.Point;


[assembly: ExportRenderer(typeof(JaldazoScrollView), typeof(Jaldazo.XamarinApp.Droid.Renderers.JaldazoScrollViewRenderer))]

namespace Jaldazo.XamarinApp.Droid.Renderers
{
	public class JaldazoScrollViewRenderer : ScrollViewRenderer
	{
		public JaldazoScrollViewRenderer(Context context) : base(context)
		{ }

		public override bool OnInterceptTouchEvent(MotionEvent ev)
		{
			if (!((JaldazoScrollView)Element).ScollingDisabled)
			{
				// When scrolling is enabled, each intercepted event is also fed to OnTouchEvent
				// before the base class decides on interception.
				OnTouchEvent(ev);
				return base.OnInterceptTouchEvent(ev);
			}
			else
			{
				return false;
			}
		}
		
		public override bool OnTouchEvent(MotionEvent ev)
		{
			if (!((JaldazoScrollView)Element).ScollingDisabled)
			{
				return base.OnTouchEvent(ev);
			}
			else
			{
				return false;
			}
		}
	}
}
