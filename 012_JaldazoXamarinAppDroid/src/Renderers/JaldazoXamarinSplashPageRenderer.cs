/*
 * Gives the splash page's native view the Splash drawable as its background when a page is
 * attached. Any exception while loading the drawable is swallowed, and the background is left as
 * it was.
 */
using System;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Jaldazo.XamarinApp.JaldazoXamarinSplashPage), typeof(Jaldazo.XamarinApp.Droid.Renderers.JaldazoXamarinSplashPageRenderer))]

namespace Jaldazo.XamarinApp.Droid.Renderers
{
    public class JaldazoXamarinSplashPageRenderer : PageRenderer
    {

        protected override void OnElementChanged(ElementChangedEventArgs<Page> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                try
                {
                    // If Context or Resources is null, the background is set to null.
                    Background = Context?.Resources?.GetDrawable(Resource.Drawable.Splash);
                }
                catch(Exception)
                {
                }
            }
        }
    }
}
