/*
 * Shows extra actions for one order row and sends each choice to the data service through the
 * shared application context. Removing the row and toggling its gift wrap both send the row's
 * variation to OrderAddVariation, store the returned order as the current order and then close the
 * top popup. Removing with the wishlist option also records a tracking event and stores the
 * returned wishlist. Any exception is passed to BasePageModel.SetPageError.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Enums;
using Jaldazo.XamarinApp.Helpers;
using Jaldazo.XamarinApp.ViewModels;
using FreshMvvm;
using Rg.Plugins.Popup.Services;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Jaldazo.Utils.Base.Services;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductCardMoreInfoPopup : Controls.JaldazoPopup
    {
        /// <summary>
        /// Supplies the variation id, amount and gift-wrap flag used in every request.
        /// </summary>
        private readonly ApiOrderPositionRowViewModel _row;
        private readonly IArchitectureSpecific _architectureSpecific;

        public ProductCardMoreInfoPopup(ApiOrderPositionRowViewModel item)
        {
            InitializeComponent();
            _architectureSpecific = FreshIOC.Container.Resolve<IArchitectureSpecific>();
            _row = item;
        }

        /// <summary>
        /// Passes true, so the removed row is also added to the wishlist.
        /// </summary>
        void MoveToLeaflet_Tapped(object sender, EventArgs e)
        {
            RemoveProduct(true);
        }

        void RemoveProduct_Tapped(object sender, EventArgs e)
        {
            RemoveProduct(false);
        }

        /// <summary>
        /// Sends amount 0 for the variation. The order is stored before the wishlist calls, so if
        /// they fail the order change remains in the context and the popup stays open.
        /// </summary>
        private async void RemoveProduct(bool moveToWishlist)
        {
            try
            {
                IApplicationContext context = FreshIOC.Container.Resolve<IApplicationContext>();
                var responseOrder = await context.DataService.OrderAddVariation(context.CurrentOrder, _row.IdVariation, 0);

                context.SetCurrentOrder(responseOrder);

                // Add to wishlist
                if (moveToWishlist)
                {
                     await _architectureSpecific.TrackAdjustEvent(AdjustEventType.MoveToWishlist);

                    var responseWishlist = await context.DataService.AddToWishlist(_row.IdVariation);
                    context.SetCurrentWishlist(responseWishlist);
                }

                // Guards PopAsync so it is not called on an empty popup stack.
                if (PopupNavigation.Instance.PopupStack.Any())
                {
                    await PopupNavigation.Instance.PopAsync();
                }
            }
            catch (Exception e)
            {
                BasePageModel.SetPageError(e);
            }
        }

        private async void SetAsGiftWrap_Tapped(object sender, EventArgs e)
        {
            try
            {
                IApplicationContext context = FreshIOC.Container.Resolve<IApplicationContext>();
                // Keeps the current amount and flips gift wrap, so a row with GiftWrapSelected
                // true sends false.
                var responseOrder = await context.DataService.OrderAddVariation(context.CurrentOrder, _row.IdVariation, _row.Amount, !_row.GiftWrapSelected);

                context.SetCurrentOrder(responseOrder);

                if (PopupNavigation.Instance.PopupStack.Any())
                {
                    await PopupNavigation.Instance.PopAsync();
                }
            }
            catch (Exception exception)
            {
                BasePageModel.SetPageError(exception);
            }
        }

        /// <summary>
        /// Closes the popup without sending any request.
        /// </summary>
        private async void Cancel(object sender, EventArgs e)
        {
            if (PopupNavigation.Instance.PopupStack.Any())
            {
                await PopupNavigation.Instance.PopAsync();
            }
        }

        /// <summary>
        /// Resolved again on every access.
        /// </summary>
        public ILanguageService LanguageService => FreshIOC.Container.Resolve<ILanguageService>();
    }
}
