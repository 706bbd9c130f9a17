// Stands in for Rg.Plugins.Popup's PopupNavigation: popups are modal pages on the main page's modal stack.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Contracts
{
    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }

        Task PushAsync(PopupPage page, bool animate = true);

        Task PopAsync(bool animate = true);
    }
}

namespace Rg.Plugins.Popup.Services
{
    using Rg.Plugins.Popup.Contracts;

    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new ModalPopupNavigation();

        private class ModalPopupNavigation : IPopupNavigation
        {
            private static INavigation Navigation => Application.Current?.MainPage?.Navigation
                ?? throw new InvalidOperationException("Popups need Application.Current.MainPage.");

            public IReadOnlyList<PopupPage> PopupStack =>
                Application.Current?.MainPage?.Navigation.ModalStack.OfType<PopupPage>().ToList() ?? new List<PopupPage>();

            public async Task PushAsync(PopupPage page, bool animate = true)
            {
                // Unlike Rg.Plugins.Popup, which draws popups on its own layer and keeps them off
                // Xamarin.Forms' modal stack, this stub pushes each popup as a modal page, so it
                // also shows up in ModalStack.
                await Navigation.PushModalAsync(page, false);
                if (animate && page.Animation != null)
                {
                    await page.Animation.Appearing(page.Content, page);
                }
            }

            public async Task PopAsync(bool animate = true)
            {
                INavigation navigation = Navigation;
                PopupPage page = navigation.ModalStack.LastOrDefault() as PopupPage
                    ?? throw new InvalidOperationException("No popup is on top of the modal stack.");
                if (animate && page.Animation != null)
                {
                    await page.Animation.Disappearing(page.Content, page);
                }
                await navigation.PopModalAsync(false);
            }
        }
    }
}
