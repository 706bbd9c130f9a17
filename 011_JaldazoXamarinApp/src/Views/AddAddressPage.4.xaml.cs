using Jaldazo.Shop.ViewModels.Base;
using Jaldazo.Utils.Base.Controls;
using Jaldazo.Utils.Base.Extensions;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.ViewModels.Addresses;
using Jaldazo.XamarinApp.ViewModels.Badges;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddAddressPage : PageBase
    {
        #region fields

        #endregion fields

        #region constructor

        public AddAddressPage()
        {
            InitializeComponent();
        }

        #endregion constructor

        #region overrides

        /// <summary>
        /// A new counter instance is created on every read.
        /// </summary>
        protected override CounterViewModelBase ModelCounter => new WishListCounterViewModel();

        #endregion overrides

        #region templates

        private DataTemplate CreateCountryRowTemplate()
        {
            return new DataTemplate(() =>
            {
                var row = new JaldazoDefaultRow
                {
                    Margin = new Thickness(0, 0, 0, 24),
                    Padding = new Thickness(-8, 0, 0, 0)
                };

                row.DividerColor = (Color)FindResource("ColorBlack");
                row.SetValue(JaldazoDefaultRow.DividerMarginProperty, new Thickness(8, 0, 0, 0));
                row.SetValue(JaldazoDefaultRow.LabelLineBreakModeProperty, LineBreakMode.TailTruncation);
                // These two bindings have no source, so they resolve against the row's
                // BindingContext.
                row.SetBinding(JaldazoDefaultRow.LeftTextProperty, new Binding("Country"));
                row.SetBinding(JaldazoDefaultRow.LeftText2Property, new Binding("CountryPlaceHolder"));
                row.LeftText2Style = (Style)FindResource("Netto18LeftRegularGrey");
                row.LeftTextStyle = (Style)FindResource("Netto18LeftRegularBlack");
                // Bound to the language service, so the hint follows the current translation
                // whatever the row's context is.
                row.SetBinding(JaldazoDefaultRow.PlaceholderProperty,
                    new Binding("Translations[AddAddress_CountryPlaceholder]", source: App.LanguageService));
                row.SetValue(JaldazoDefaultRow.RightImageProperty, "arrow_down");
                // Source is the page, so the command comes from the page's BindingContext rather
                // than from the row's own context. The arrow and the tap on the row both run the
                // same command.
                row.SetBinding(JaldazoDefaultRow.RightImageClickedCommandProperty,
                    new Binding("BindingContext.ChooseCountryCommand", source: this));
                row.SetValue(JaldazoDefaultRow.ShowDividerProperty, true);

                // A new recognizer is created for every row the template builds, so rows never
                // share one.
                var tapGesture = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.ChooseCountryCommand", source: this));
                row.GestureRecognizers.Add(tapGesture);

                return row;
            });
        }

        /// <summary>
        /// Page resources take precedence over application ones. A key found in neither makes the
        /// application dictionary's indexer throw. The casts in the template also throw if the
        /// value is of another type.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;

            return Application.Current.Resources[key];
        }

        #endregion templates
    }
}
