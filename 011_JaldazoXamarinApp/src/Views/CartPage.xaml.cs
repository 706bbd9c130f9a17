/*
 * Builds the cart's row templates (product cards, incentive positions, free samples, coupons,
 * placeholders, hints and incentive info cards) and connects their events and bindable commands to
 * the page's CartPageModel. Most bindings read the page model through _page's BindingContext with
 * a path that starts with "BindingContext.". Item-tap commands are instead found by walking up to
 * an ancestor whose BindingContext is a BasePageModel. Product-card taps are sent to page-model
 * commands with the card's own row item as the parameter. When a popup closes, the rows are laid
 * out again, and focusing a coupon schedules a scroll to _rows that depends on _page.IsBusy.
 */
using System;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using FreshMvvm;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.ViewModels.Ui;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Enums;
using Jaldazo.XamarinApp.Extensions;
using Jaldazo.XamarinApp.Helpers;
using Jaldazo.XamarinApp.ViewModels;
using ActivityIndicator = Jaldazo.XamarinApp.Controls.ActivityIndicator;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CartPage : PageBase
    {
        /// <summary>
        /// The service is resolved from the FreshIOC container on every read of this property, and
        /// the result is not cached.
        /// </summary>
        public ILanguageService LanguageService => FreshIOC.Container.Resolve<ILanguageService>();

        public CartPage() : base(false, false, false)
        {
            // The named fields _page and _rows are only assigned inside InitializeComponent, so
            // this call must come before they are used below.
            InitializeComponent();

            _page.SetAutomationId(nameof(CartPage));
            AddPopUpEvents();
        }

        /// <summary>
        /// A popup over the cart (more info on a product, free samples) may change its rows, so
        /// when one closes the rows are laid out again.
        /// </summary>
        private void AddPopUpEvents()
        {
            Application.Current.ModalPopped += (sender, e) =>
            {
                // Only popups from Rg.Plugins.Popup trigger a new layout, and any other modal page
                // that closes is ignored.
                if (e.Modal is Rg.Plugins.Popup.Pages.PopupPage)
                    FixLayoutBug();
            };
        }

        public void FixLayoutBug()
        {
            _rows.ForceLayout();
        }

        private void JaldazoProductCard_OnMoreInfoTapped(object sender, EventArgs e)
        {
            // If the sender is not a JaldazoProductCard, data is null and null is still passed to
            // the command.
            object data = (sender as JaldazoProductCard)?.BindingContext;

            ((CartPageModel)BindingContext).ProductMoreInfoTappedCommand.ExecuteIfPossible(data);
        }

        private void JaldazoCouponsControl_OnCouponFocused(object sender, EventArgs e)
        {
            // TaskHelper.WhenTrue gets a condition on _page.IsBusy and the scroll as the action,
            // with runOnce set, so one coupon focus leads to at most one scroll.
            TaskHelper.WhenTrue(this, () => _page.IsBusy, nextEvent: () =>
            {
                CartScrollView.ScrollToElement(_rows);
            }, runOnce: true, useContext: false);
        }

        private void JaldazoProductCard_OnDeleteItemTapped(object sender, EventArgs e)
        {
            object data = (sender as JaldazoProductCard)?.BindingContext;

            ((CartPageModel)BindingContext).DeleteItemCommand.ExecuteIfPossible(data);
        }

        private DataTemplate CreateProductCardTemplate()
        {
            return new DataTemplate(() =>
            {
                var card = new JaldazoProductCard();
                card.DeleteItemTapped += JaldazoProductCard_OnDeleteItemTapped;
                // The source is _page rather than the row, so every card shows the page model's
                // IsPremium instead of a value from its own row item.
                card.SetBinding(JaldazoProductCard.IsPremiumProperty,
                    new Binding("BindingContext.IsPremium", source: _page));
                // FindAncestorBindingContext with BasePageModel walks up the tree to the first
                // ancestor whose BindingContext is a BasePageModel and binds to that model's
                // ItemTappedCommand.
                card.SetBinding(ItemTappedContentView.ItemTappedCommandProperty,
                    new Binding("ItemTappedCommand",
                        source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(BasePageModel))));
                card.MoreInfoTapped += JaldazoProductCard_OnMoreInfoTapped;
                return card;
            });
        }

        private DataTemplate CreateIncentivePositionTemplate()
        {
            return new DataTemplate(() => new JaldazoIncentivePosition());
        }

        private DataTemplate CreateFreeSamplesCardTemplate()
        {
            return new DataTemplate(() =>
            {
                var card = new JaldazoFreeSamplesCard();
                // Each free-samples card binds to the page model's remove command through _page,
                // not through its row item.
                card.SetBinding(JaldazoFreeSamplesCard.FreeSamplesCommandProperty,
                    new Binding("BindingContext.RemoveFreeSamplesTappedCommand", source: _page));
                return card;
            });
        }

        private DataTemplate CreateCouponsControlTemplate()
        {
            return new DataTemplate(() =>
            {
                var coupons = new JaldazoCouponsControl();
                coupons.CouponFocused += JaldazoCouponsControl_OnCouponFocused;
                coupons.SetBinding(JaldazoCouponsControl.PendingCouponCodeProperty,
                    new Binding("BindingContext.PendingCouponCode", source: _page));
                coupons.SetBinding(JaldazoCouponsControl.RemoveButtonClickCommandProperty,
                    new Binding("BindingContext.RemoveCouponTappedCommand", source: _page));
                coupons.SetBinding(JaldazoCouponsControl.SaveButtonClickCommandProperty,
                    new Binding("BindingContext.AddCouponTappedCommand", source: _page));
                // The path "." makes the row's own item the parameter of the save command.
                coupons.SetBinding(JaldazoCouponsControl.SaveButtonClickCommandParameterProperty, new Binding("."));
                return coupons;
            });
        }

        private DataTemplate CreatePlaceholderRowTemplate()
        {
            return new DataTemplate(() =>
            {
                var row = new JaldazoPlaceholderRow();
                // The row's height comes from the Height of its PlaceholderRowViewModel item, so
                // the row reserves as much space as the model asks for.
                row.SetBinding(VisualElement.HeightRequestProperty, new Binding(nameof(PlaceholderRowViewModel.Height)));
                return row;
            });
        }

        private DataTemplate CreateHintRowTemplate()
        {
            return new DataTemplate(() =>
            {
                var hintRow = new JaldazoHintRow();
                // The colour is looked up once for each created row, first in the page's resources
                // and then in the application's resources.
                hintRow.BackgroundColor = (Color)FindStaticResource("ColorBeige");
                hintRow.SetBinding(JaldazoHintRow.HintProperty, new Binding("."));
                return hintRow;
            });
        }

        private DataTemplate CreateIncentiveInfoCardTemplate()
        {
            return new DataTemplate(() =>
            {
                var infoCard = new JaldazoIncentiveInfoCard
                {
                    Margin = new Thickness(16)
                };
                infoCard.SetBinding(
                    ItemTappedContentView.ItemTappedCommandProperty,
                    new Binding(
                        "ItemTappedCommand",
                        source: new RelativeBindingSource(
                            RelativeBindingSourceMode.FindAncestorBindingContext,
                            typeof(BasePageModel))));
                return infoCard;
            });
        }

        /// <summary>
        /// Keys in the page's own dictionary win, and only keys missing there are read from
        /// Application.Current.Resources.
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}
