using FreshMvvm;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Core
{
    /// <summary>
    /// Navigation container of the flows before the tabs (splash, login, password reset): a
    /// FreshMvvm navigation stack whose modally pushed pages get the app's transition navigation
    /// page, as in the tabbed container.
    /// </summary>
    public class AzNavigationContainer : FreshNavigationContainer
    {
        public AzNavigationContainer(Page page) : base(page)
        {
        }

        protected override Page CreateContainerPage(Page page)
        {
            return new JaldazoTransitionNavigationPage(page);
        }
    }
}
