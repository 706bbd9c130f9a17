// Stands in for FreshMvvm's page-model core methods: push and pop page models and popup page models, switch the root navigation.
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace FreshMvvm
{
    public class PageModelCoreMethods
    {
        private readonly FreshBasePageModel _pageModel;

        public PageModelCoreMethods(FreshBasePageModel pageModel)
        {
            _pageModel = pageModel;
        }

        // A model whose page was pushed outside the containers (e.g. straight onto a tab) uses the main page's container.
        private IFreshNavigationService NavigationService => _pageModel.CurrentNavigationServiceName != null
            ? FreshIOC.Container.Resolve<IFreshNavigationService>(_pageModel.CurrentNavigationServiceName)
            : Application.Current.MainPage as IFreshNavigationService
              ?? throw new System.InvalidOperationException("The page model is in no FreshMvvm navigation container.");

        /// <summary>Creates T's page with data for its Init and pushes it on this model's navigation container; modal pages come in a container page of their own.</summary>
        public Task PushPageModel<T>(object data = null, bool modal = false, bool animate = true) where T : FreshBasePageModel
        {
            Page page = FreshPageModelResolver.ResolvePageModel<T>(data);
            Follow(page);
            return NavigationService.PushPage(page, modal, animate);
        }

        public Task PopPageModel(bool modal = false, bool animate = true)
        {
            return NavigationService.PopPage(modal, animate);
        }

        /// <summary>Pops this model's page and hands data to the model that pushed it (ReverseInit).</summary>
        public async Task PopPageModel(object data, bool modal = false, bool animate = true)
        {
            await NavigationService.PopPage(modal, animate);
            if (data != null)
            {
                _pageModel.PreviousPageModel?.ReverseInit(data);
            }
        }

        /// <summary>Creates T's page, which must be a PopupPage, and shows it through PopupNavigation.</summary>
        public Task PushPopupPageModel<T>(object data = null, bool animate = true) where T : FreshBasePageModel
        {
            Page page = FreshPageModelResolver.ResolvePageModel<T>(data);
            Follow(page);
            return PopupNavigation.Instance.PushAsync((PopupPage)page, animate);
        }

        public Task PopPopupPageModel(bool animate = true)
        {
            return PopupNavigation.Instance.PopAsync(animate);
        }

        /// <summary>Makes the navigation container registered under this name the application's main page.</summary>
        public void SwitchOutRootNavigation(string navigationServiceName)
        {
            Application.Current.MainPage = (Page)FreshIOC.Container.Resolve<IFreshNavigationService>(navigationServiceName);
        }

        // The new page's model returns to this one and lives in the same navigation container.
        private void Follow(Page page)
        {
            var pageModel = (FreshBasePageModel)page.BindingContext;
            pageModel.PreviousPageModel = _pageModel;
            pageModel.CurrentNavigationServiceName = _pageModel.CurrentNavigationServiceName;
        }
    }
}
