/*
 * Implements a small product card view whose bindable flags choose which price and product details
 * appear, and whose bindable commands let a parent act on add-to-basket and remove requests. Each
 * value sits in a BindableProperty so a page or item template can bind to it, and each CLR
 * property only forwards to GetValue or SetValue. The remove click handler passes the bound
 * RemoveCommandParameter to RemoveCommand, but only when a command is bound and it reports that it
 * can run. The language service is fetched from the FreshMvvm container on every read rather than
 * stored.
 */
using System;
using System.Windows.Input;
using Jaldazo.Utils.Base.Services;
using FreshMvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoProductCardSmall : ItemTappedContentView
    {
        /// <summary>
        /// Two-way, so a value set on the card itself also flows back to a bound source; the false
        /// default means an unbound card hides the discount.
        /// </summary>
        public static readonly BindableProperty ShowDiscountProperty =
            BindableProperty.Create(
                nameof(ShowDiscount),
                typeof(bool),
                typeof(bool),
                false,
                BindingMode.TwoWay);

        public static readonly BindableProperty ShowVariationProperty =
            BindableProperty.Create(
                nameof(ShowVariation),
                typeof(bool),
                typeof(bool),
                false,
                BindingMode.TwoWay);

        /// <summary>
        /// Unlike the other flags this one is one-way, so changes made on the card never reach the
        /// bound source.
        /// </summary>
        public static readonly BindableProperty GiftWrapAvailableProperty =
            BindableProperty.Create(
                nameof(GiftWrapAvailable),
                typeof(bool),
                typeof(bool),
                false,
                BindingMode.OneWay);

        public static readonly BindableProperty ShowSinglePriceProperty =
            BindableProperty.Create(
                nameof(ShowSinglePrice),
                typeof(bool),
                typeof(bool),
                false,
                BindingMode.TwoWay);

        public static readonly BindableProperty ShowRecommendRetailPriceProperty =
            BindableProperty.Create(
                nameof(ShowRecommendRetailPrice),
                typeof(bool),
                typeof(bool),
                false,
                BindingMode.TwoWay);

        public static readonly BindableProperty ShowPricePer100Property =
            BindableProperty.Create(
                nameof(ShowPricePer100),
                typeof(bool),
                typeof(bool),
                false,
                BindingMode.TwoWay);

        /// <summary>
        /// One-way with a null default, so an unbound card has no add-to-basket action and nothing
        /// the card does replaces the source's command.
        /// </summary>
        public static readonly BindableProperty AddToBasketCommandProperty =
            BindableProperty.Create(
                nameof(AddToBasketCommand),
                typeof(ICommand),
                typeof(JaldazoProductCardSmall),
                default(ICommand),
                BindingMode.OneWay);

        /// <summary>
        /// Kept separate from the command so the source chooses what item the command acts on; a
        /// null default is passed through unchanged.
        /// </summary>
        public static readonly BindableProperty AddToBasketCommandParameterProperty =
            BindableProperty.Create(
                nameof(AddToBasketCommandParameter),
                typeof(object),
                typeof(JaldazoProductCardSmall),
                default(object),
                BindingMode.OneWay);

        public static readonly BindableProperty RemoveCommandProperty =
            BindableProperty.Create(
                nameof(RemoveCommand),
                typeof(ICommand),
                typeof(JaldazoProductCardSmall),
                default(ICommand),
                BindingMode.OneWay);

        public static readonly BindableProperty RemoveCommandParameterProperty =
            BindableProperty.Create(
                nameof(RemoveCommandParameter),
                typeof(object),
                typeof(JaldazoProductCardSmall),
                default(object),
                BindingMode.OneWay);

        public JaldazoProductCardSmall()
        {
            // Builds the child elements declared in the paired XAML, so it must run before
            // anything touches those elements.
            InitializeComponent();
        }

        public bool ShowDiscount
        {
            // The unboxing cast is safe because the property's default is false, so GetValue never
            // returns null here.
            get => (bool)GetValue(ShowDiscountProperty);
            set => SetValue(ShowDiscountProperty, value);
        }

        public bool ShowVariation
        {
            get => (bool)GetValue(ShowVariationProperty);
            set => SetValue(ShowVariationProperty, value);
        }

        public bool GiftWrapAvailable
        {
            get => (bool)GetValue(GiftWrapAvailableProperty);
            set => SetValue(GiftWrapAvailableProperty, value);
        }

        public bool ShowSinglePrice
        {
            get => (bool)GetValue(ShowSinglePriceProperty);
            set => SetValue(ShowSinglePriceProperty, value);
        }

        public bool ShowRecommendRetailPrice
        {
            get => (bool)GetValue(ShowRecommendRetailPriceProperty);
            set => SetValue(ShowRecommendRetailPriceProperty, value);
        }

        public bool ShowPricePer100
        {
            get => (bool)GetValue(ShowPricePer100Property);
            set => SetValue(ShowPricePer100Property, value);
        }

        public ICommand AddToBasketCommand
        {
            get => (ICommand)GetValue(AddToBasketCommandProperty);
            set => SetValue(AddToBasketCommandProperty, value);
        }

        /// <summary>
        /// Returned as object with no cast, since any value, including null, is a valid parameter.
        /// </summary>
        public object AddToBasketCommandParameter
        {
            get => GetValue(AddToBasketCommandParameterProperty);
            set => SetValue(AddToBasketCommandParameterProperty, value);
        }

        public ICommand RemoveCommand
        {
            get => (ICommand)GetValue(RemoveCommandProperty);
            set => SetValue(RemoveCommandProperty, value);
        }

        public object RemoveCommandParameter
        {
            get => GetValue(RemoveCommandParameterProperty);
            set => SetValue(RemoveCommandParameterProperty, value);
        }

        /// <summary>
        /// Has the standard event-handler signature, so it can be attached to a click event; the
        /// sender and arguments are ignored.
        /// </summary>
        private void OnRemoveClicked(object sender, EventArgs e)
        {
            // If no command is bound, the null-conditional yields null, null == true is false, and
            // the click does nothing; a bound command that returns false from CanExecute is
            // skipped the same way.
            if (RemoveCommand?.CanExecute(RemoveCommandParameter) == true)
            {
                RemoveCommand.Execute(RemoveCommandParameter);
            }
        }

        /// <summary>
        /// Resolves through the container on every get, so it depends on ILanguageService being
        /// registered before the first read.
        /// </summary>
        public ILanguageService LanguageService => FreshIOC.Container.Resolve<ILanguageService>();
    }
}
