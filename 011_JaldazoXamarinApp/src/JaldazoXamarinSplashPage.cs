/*
 * Declares an empty page with no content or behaviour of its own.
 */
namespace Jaldazo.XamarinApp
{
    using Xamarin.Forms;

    public sealed class JaldazoXamarinSplashPage : Page
    {
        public JaldazoXamarinSplashPage()
        {
        }
    }
}
