/*
 * Creates FreshMvvm pages with their page models resolved from the IoC container, and can push a
 * new page onto the navigation stack of one tab.
 */
using System.Threading.Tasks;
using FreshMvvm;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Core
{
    public class PageCreator
    {
        /// <summary>
        /// Creates the page and model.
        /// </summary>
        public static Page CreatePageAndModel<T>(object data) where T : FreshBasePageModel
        {
            var pageModel = FreshIOC.Container.Resolve<T>();
            return FreshPageModelResolver.ResolvePageModel<T>(data, pageModel);
        }

        public static async Task<Page> PushToTab<T>(int tabId, object data) where T : FreshBasePageModel
        {
            // The method returns null without navigating when the main page is not a TabbedPage.
            // tabId must be a valid index into its tab pages.
            if (Application.Current.MainPage is TabbedPage tabbedPage)
            {
                var page = CreatePageAndModel<T>(data);

                await tabbedPage.Children[tabId].Navigation.PushAsync(page);

                return page;
            }

            return null;
        }
    }
}
