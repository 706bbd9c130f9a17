using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Core;
using FreshMvvm;
using Microsoft.AppCenter.Crashes;
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Shop = Jaldazo.Shop.ViewModels;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoSingleProduct : ContentView
    {
        public event EventHandler<EventArgs> Tapped;


        public static readonly BindableProperty TappedCommandProperty =
            BindableProperty.Create(
                propertyName: "TappedCommand",
                returnType: typeof(ICommand),
                declaringType: typeof(JaldazoSingleProduct),
                defaultValue: null);
        public ICommand TappedCommand
        {
            get { return (ICommand)GetValue(TappedCommandProperty); }
            set { SetValue(TappedCommandProperty, value); }
        }

        public static readonly BindableProperty TappedCommandParameterProperty =
            BindableProperty.Create(
                propertyName: "TappedCommandParameter",
                returnType: typeof(object),
                declaringType: typeof(JaldazoSingleProduct),
                defaultValue: null);
        public object TappedCommandParameter
        {
            get { return GetValue(TappedCommandParameterProperty); }
            set { SetValue(TappedCommandParameterProperty, value); }
        }

        /// <summary>
        /// The product shown, for a tile placed in another view's layout (the two-product box):
        /// the tile's content binds to it, and a tap reports it, while the tile's own bindings
        /// keep the surrounding binding context. Unset, the binding context is the product. Set to
        /// null (the empty tile of an odd row), the tile shows nothing and its tap does nothing.
        /// </summary>
        public static readonly BindableProperty ProductProperty =
            BindableProperty.Create(nameof(Product), typeof(Shop.ViewModels.ProductViewModel), typeof(JaldazoSingleProduct), null,
                propertyChanged: (b, o, n) => ((JaldazoSingleProduct)b).ShowProduct());
        public Shop.ViewModels.ProductViewModel Product
        {
            get { return (Shop.ViewModels.ProductViewModel)GetValue(ProductProperty); }
            set { SetValue(ProductProperty, value); }
        }

        // A binding that gives null raises no propertyChanged, so a set Product is shown again here.
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (IsSet(ProductProperty))
                ShowProduct();
        }

        void ShowProduct()
        {
            if (Content is View content)
            {
                content.BindingContext = Product;
                content.IsVisible = Product != null;
            }
        }

        public JaldazoSingleProduct()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                // A failed InitializeComponent is reported to App Center rather than thrown, so
                // the tap gesture below is still attached to a tile that may have no content.
                Crashes.TrackError(ex);
            }

            var tapGestureRecognizer = new TapGestureRecognizer();
            GestureRecognizers.Add(tapGestureRecognizer);
            tapGestureRecognizer.Tapped += TapGestureRecogniser_Tapped;
        }

        void TapGestureRecogniser_Tapped(object sender, EventArgs e)
        {
            var bindingContext = IsSet(ProductProperty) ? Product : BindingContext;
            if (bindingContext == null)
                return;
            // Execute runs only when a command is bound and CanExecute accepts the current
            // BindingContext, so a null command or a refusing CanExecute skips it without
            // throwing.
            if (TappedCommand?.CanExecute(bindingContext) ?? false)
            {
                TappedCommand?.Execute(bindingContext);
            }

            // The event is raised after the command and whether or not the command ran; Product is
            // null when the BindingContext is not a ProductViewModel.
            Tapped?.Invoke(this, new ProductTappedEventArgs { Product = bindingContext as Shop.ViewModels.ProductViewModel });
        }

        public bool IsPremium
        {
            get
            {
                // The null check on CurrentUser guards only the first clause; CurrentOrder is read
                // through a second Resolve call and is dereferenced without a check.
                return FreshIOC.Container.Resolve<IApplicationContext>().CurrentUser != null &&
                    FreshIOC.Container.Resolve<IApplicationContext>().CurrentOrder.ContainsPremiumSubscription;
            }
        }

        /// <summary>
        /// Resolved on every read, so the XAML binding to Translations always goes through the
        /// container's current instance.
        /// </summary>
        public ILanguageService LanguageService => FreshIOC.Container.Resolve<ILanguageService>();
    }
}
