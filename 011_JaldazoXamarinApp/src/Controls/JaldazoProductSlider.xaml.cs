/*
 * A content view for a product slider that copies display switches from a ProductSliderViewModel
 * binding context into properties its XAML can bind to. On each binding-context change it resets
 * the text, price and badge flags, takes their values from the view model if one is present, sets
 * item padding from the badge flag, and then raises change notifications.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Jaldazo.Shop.ViewModels;

namespace Jaldazo.XamarinApp.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class JaldazoProductSlider : ItemTappedContentView
    {
        public Thickness ItemPadding { get; set; } = new Thickness(16);

        public JaldazoProductSlider()
        {
            InitializeComponent();
        }

        public bool ShowOnlyImages
        {
            get => (bool)GetValue(ShowOnlyImagesProperty);
            set => SetValue(ShowOnlyImagesProperty, value);
        }

        /// <summary>
        /// Bindable, two-way and false by default, unlike the plain flags below, which change only
        /// in OnBindingContextChanged.
        /// </summary>
        public static readonly BindableProperty ShowOnlyImagesProperty = BindableProperty.Create(nameof(ShowOnlyImages), typeof(bool), typeof(JaldazoProductSlider), false, BindingMode.TwoWay);

        public bool ShowItemBadge { get; set; }

        public bool ShowItemText { get; set; }

        public bool ShowItemPrice { get; set; }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            var vm = BindingContext as ProductSliderViewModel;

            // Defaults: text shown, badge and price hidden. The notifications below are raised
            // only when a view model is present.
            this.ShowItemBadge = false;
            this.ShowItemPrice = false;
            this.ShowItemText = true;

            if (vm != null)
            {
                this.ShowItemText = vm.ShowItemText;
                this.ShowItemPrice = vm.ShowItemPrice;
                this.ShowItemBadge = vm.ShowItemBadge;

                // With badges, items get 20 left and right and 16 top and bottom. Otherwise they
                // get 16 on every side.
                if (this.ShowItemBadge)
                {
                    this.ItemPadding = new Thickness(20, 16, 20, 16);
                }
                else
                {
                    this.ItemPadding = new Thickness(16);
                }

                // The plain properties have no notifying setters, so these calls are what make
                // bindings read the new values.
                this.OnPropertyChanged(nameof(this.ShowItemText));
                this.OnPropertyChanged(nameof(this.ShowItemPrice));
                this.OnPropertyChanged(nameof(this.ShowItemBadge));
                this.OnPropertyChanged(nameof(this.ItemPadding));
            }
        }
    }
}
