/*
 * Builds the checkout page, which shows a cross as its header navigation image. It wires the
 * page's row list once its binding context becomes a CheckoutViewModel. The view model receives
 * the _rows control to set up its free-samples cell, plus a delegate that picks a DataTemplate
 * from each row item's type. Cells that need page-level commands bind through _page to the page's
 * view model, while the row item stays the cell's own BindingContext. Tapping more-info on a
 * product card opens a popup for that card's row.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Extensions;
using Jaldazo.XamarinApp.ViewModels;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    public partial class CheckoutPage : PageBase
    {
        public CheckoutPage() : base(false, false, false)
        {
            InitializeComponent();
            SetNavigationImage(HeaderBarNavigationType.Cross);
        }

        /// <summary>
        /// Handler for a card's more-info tap. It opens the same popup as the cart's command, as
        /// the page's BindingContext is a CheckoutPageModel, not a CartPageModel.
        /// </summary>
        private async void JaldazoProductCard_OnMoreInfoTapped(object sender, EventArgs e)
        {
            var productCard = sender as Controls.JaldazoProductCard;

            // A non-card sender yields a null card, and null is then passed to the popup; a card's
            // BindingContext must be an ApiOrderPositionRowViewModel or the cast throws.
            await PopupNavigation.Instance.PushAsync(new ProductCardMoreInfoPopup((ApiOrderPositionRowViewModel)productCard?.BindingContext));
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // This runs on every binding context change, so a new CheckoutViewModel gets its own
            // setup; any other context type leaves its row delegates unset.
            if (this.BindingContext is CheckoutViewModel viewModel)
            {
                // The free-samples cell is set up before the template delegate is assigned.
                viewModel.InitializeFreeSamplesCell(this._rows);
                viewModel.RowDelegates = delegate (object parentValue, object item)
                {
                    // Only items whose parent is _rows get a template; items under any other
                    // parent fall through to null.
                    if (parentValue == this._rows)
                    {
                        if (item is CheckoutProductGroupRowViewModel)
                        {
                            return new DataTemplate(() =>
                            {
                                // The negative horizontal margin pulls the card 16 units past each
                                // side of its slot.
                                var productCard = new Controls.JaldazoProductCard
                                {
                                    Margin = new Thickness(-16, 0, -16, 0)
                                };
                                // Each card created from this template gets its own subscription
                                // to the tap handler.
                                productCard.MoreInfoTapped += this.JaldazoProductCard_OnMoreInfoTapped;
                                return productCard;
                            });
                        }

                        if (item is CheckoutIncentivePositionRowViewModel)
                        {
                            return new DataTemplate(() => new Controls.JaldazoIncentivePosition());
                        }

                        if (item is CheckoutFreeSampleDisplayRowViewModel)
                        {
                            return new DataTemplate(() =>
                            {
                                var freeSamplesCard = new Controls.JaldazoFreeSamplesCard();
                                // Because the source is _page, the path
                                // "BindingContext.RemoveFreeSamplesTappedCommand" resolves against
                                // the page's view model, not the row item.
                                freeSamplesCard.SetBinding(Controls.JaldazoFreeSamplesCard.FreeSamplesCommandProperty, new Binding("BindingContext.RemoveFreeSamplesTappedCommand", source: this._page));
                                return freeSamplesCard;
                            });
                        }

                        if (item is CheckoutCartCouponRowViewModel)
                        {
                            return new DataTemplate(() =>
                            {
                                var couponsCell = new Controls.JaldazoCouponsControl()
                                {
                                    Margin = new Thickness(0, 0, 8, 16)
                                };
                                couponsCell.SetBinding(Controls.JaldazoCouponsControl.PendingCouponCodeProperty, new Binding("BindingContext.PendingCouponCode", source: this._page));
                                couponsCell.SetBinding(Controls.JaldazoCouponsControl.RemoveButtonClickCommandProperty, new Binding("BindingContext.RemoveCouponTappedCommand", source: this._page));
                                couponsCell.SetBinding(Controls.JaldazoCouponsControl.SaveButtonClickCommandProperty, new Binding("BindingContext.AddCouponTappedCommand", source: this._page));
                                // "." binds the row item itself, so the save command receives the
                                // coupon row as its parameter.
                                couponsCell.SetBinding(Controls.JaldazoCouponsControl.SaveButtonClickCommandParameterProperty, new Binding("."));
                                couponsCell.ShowHint = false;
                                return couponsCell;
                            });
                        }

                        if (item is CheckoutHintRowViewModel)
                        {
                            return new DataTemplate(() =>
                            {
                                var hintRow = new Controls.JaldazoHintRow();
                                // The hint control receives the whole CheckoutHintRowViewModel,
                                // not a property of it.
                                hintRow.SetBinding(Controls.JaldazoHintRow.HintProperty, new Binding("."));
                                return hintRow;
                            });
                        }
                    }

                    // Unmatched item types return null, so this delegate supplies no template for
                    // them.
                    return null;
                };
            }
        }
    }
}
