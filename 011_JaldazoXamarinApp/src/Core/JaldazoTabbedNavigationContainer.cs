/*
 * Tab container in which each tab's root page is wrapped in a JaldazoTransitionNavigationPage. It
 * also provides helpers to reset a tab's stack and to choose page transition animations.
 * Reselecting a tab closes its modals and pops back to its root page.
 */
using System;
using System.Threading.Tasks;
using Jaldazo.XamarinApp.Utils;
using FormsControls.Base;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using NavigationPage = Xamarin.Forms.NavigationPage;

namespace Jaldazo.XamarinApp.Core
{
    /// <summary>
    /// Tabbed container whose tabs each host a JaldazoTransitionNavigationPage, so every tab keeps
    /// its own page stack.
    /// </summary>
    public class JaldazoTabbedNavigationContainer : FreshMvvm.FreshTabbedNavigationContainer
    {
        public bool EnableInteractivePopGesture { get; set; } = true;

        public bool AnimateNavigationBar { get; set; } = true;
        
        public JaldazoTabbedNavigationContainer(string name) : base(name)
        {
            // On Android, swiping between tabs does not animate, and up to five neighbouring tab
            // pages stay alive off screen.
            Xamarin.Forms.PlatformConfiguration.AndroidSpecific.TabbedPage.SetIsSmoothScrollEnabled(On<Xamarin.Forms.PlatformConfiguration.Android>(), false);
            Xamarin.Forms.PlatformConfiguration.AndroidSpecific.TabbedPage.SetOffscreenPageLimit(On<Xamarin.Forms.PlatformConfiguration.Android>(), 5);
        }

        protected override Page CreateContainerPage(Page page)
        {
            return new JaldazoTransitionNavigationPage(page);
        }
		
        public async void OnTabItemReselected(int tabId)
        {
            // Tabs 0 to 4 clear their stack when reselected; any other id is ignored.
            if (tabId == 3 || 
                tabId == 2 || 
                tabId == 1 || 
                tabId == 0 || 
                tabId == 4)
            {
                await ClearNavigationStack();
            }
        }

        public async Task<VoidType> ClearNavigationStack()
        {
            // Modals are popped one at a time without animation before the stack is unwound,
            // because PopToRootAsync only acts on the navigation stack beneath them.
            while (CurrentPage.Navigation.ModalStack.Count > 0)
            {
                await CurrentPage.Navigation.PopModalAsync(false);
            }
            await CurrentPage.Navigation.PopToRootAsync();
            return VoidType.Instance;
        }

		private static readonly IPageAnimation emptyAnimation = new EmptyPageAnimation();
		private static readonly IPageAnimation defaultAnimation = new PushPageAnimation();

		/// <summary>
		/// Unanimated navigation always gets the empty animation; otherwise the page's own
		/// animation is used.
		/// </summary>
		public static FormsControls.Base.IPageAnimation GetAnimation(Page page, bool animated)
        {
            if (!animated) return emptyAnimation;
            return GetPageAnimation(page);
        }

		private static IPageAnimation GetPageAnimation(Page page)
		{
			// Pages that do not implement IAnimationPage, or leave PageAnimation null, get the
			// shared push animation. A zero or negative duration falls back to no animation.
			var animation = (page as IAnimationPage)?.PageAnimation ?? defaultAnimation;
			if (animation.Duration <= 0)
                return emptyAnimation;
            
            return animation;
		}
    }
}
