// Stands in for FreshMvvm's navigation containers: a NavigationPage and a TabbedPage that register by name and push or pop page models' pages.
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace FreshMvvm
{
    public interface IFreshNavigationService
    {
        string NavigationServiceName { get; }

        Task PushPage(Page page, bool modal = false, bool animate = true);

        Task PopPage(bool modal = false, bool animate = true);
    }

    public class FreshNavigationContainer : NavigationPage, IFreshNavigationService
    {
        public FreshNavigationContainer(Page page) : this(page, "DefaultNavigationService")
        {
        }

        public FreshNavigationContainer(Page page, string navigationServiceName) : base(page)
        {
            NavigationServiceName = navigationServiceName;
            FreshContainers.Adopt(this, page);
        }

        public string NavigationServiceName { get; }

        /// <summary>Wraps a page that is pushed modally, so it can push pages of its own.</summary>
        protected virtual Page CreateContainerPage(Page page) => new NavigationPage(page);

        public Task PushPage(Page page, bool modal = false, bool animate = true) =>
            FreshContainers.Push(Navigation, modal ? CreateContainerPage(page) : page, modal, animate);

        public Task PopPage(bool modal = false, bool animate = true) => FreshContainers.Pop(Navigation, modal, animate);
    }

    public class FreshTabbedNavigationContainer : TabbedPage, IFreshNavigationService
    {
        public FreshTabbedNavigationContainer(string navigationServiceName)
        {
            NavigationServiceName = navigationServiceName;
            FreshContainers.Adopt(this, null);
        }

        public string NavigationServiceName { get; }

        /// <summary>Adds a tab: T's page, in the page that CreateContainerPage gives, with the title and icon.</summary>
        public virtual Page AddTab<T>(string title, string icon, object data = null) where T : FreshBasePageModel
        {
            Page page = FreshPageModelResolver.ResolvePageModel<T>(data);
            FreshContainers.Adopt(this, page);
            Page container = CreateContainerPage(page);
            container.Title = title;
            if (!string.IsNullOrEmpty(icon))
            {
                container.IconImageSource = icon;
            }
            Children.Add(container);
            return container;
        }

        /// <summary>Holds each tab's page stack; also wraps pages that are pushed modally.</summary>
        protected virtual Page CreateContainerPage(Page page) => new NavigationPage(page);

        public Task PushPage(Page page, bool modal = false, bool animate = true) =>
            FreshContainers.Push(CurrentPage.Navigation, modal ? CreateContainerPage(page) : page, modal, animate);

        public Task PopPage(bool modal = false, bool animate = true) => FreshContainers.Pop(CurrentPage.Navigation, modal, animate);
    }

    internal static class FreshContainers
    {
        /// <summary>Registers the container under its name in FreshIOC and marks the root page's model as living in it.</summary>
        internal static void Adopt(IFreshNavigationService container, Page root)
        {
            FreshIOC.Container.Register(container, container.NavigationServiceName);
            if (root?.BindingContext is FreshBasePageModel model)
            {
                model.CurrentNavigationServiceName = container.NavigationServiceName;
            }
        }

        // A page pushed without modal goes on the stack of the topmost modal container page, if one is shown.
        internal static Task Push(INavigation navigation, Page page, bool modal, bool animate) =>
            modal ? navigation.PushModalAsync(page, animate)
                : navigation.ModalStack.LastOrDefault() is NavigationPage top ? top.PushAsync(page, animate)
                : navigation.PushAsync(page, animate);

        internal static Task Pop(INavigation navigation, bool modal, bool animate) =>
            modal ? navigation.PopModalAsync(animate)
                : navigation.ModalStack.LastOrDefault() is NavigationPage top ? top.PopAsync(animate)
                : navigation.PopAsync(animate);
    }
}
