/*
 * Shows a product attributes box view model: setting the AttributeBox bindable property copies its
 * Text into the label and makes its Attributes the items source of the bindable layout named list.
 */
using Jaldazo.Shop.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoIngredientsBox : ContentView
    {
        /// <summary>
        /// Registered with a null default; each change of the value runs ItemsPropertyChanged,
        /// which refreshes the controls.
        /// </summary>
        public static readonly BindableProperty AttributeBoxProperty = BindableProperty.Create(
            "AttributeBox",
            typeof(ProductAttributesBoxViewModel),
            typeof(JaldazoIngredientsBox),
            null,
            propertyChanged: ItemsPropertyChanged);

        public ProductAttributesBoxViewModel AttributeBox
        {
            get => (ProductAttributesBoxViewModel) GetValue(AttributeBoxProperty);
            set => SetValue(AttributeBoxProperty, value);
        }

        private static void ItemsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The callback is static, so it casts to reach the instance whose value changed.
            if (bindable is JaldazoIngredientsBox c)
            {
                c.SetControls();
            }
        }

        public JaldazoIngredientsBox()
        {
            InitializeComponent();
        }

        public void SetControls()
        {
            // When the value is null, the label and list keep whatever they showed before.
            if (AttributeBox != null)
            {
                label.Text = AttributeBox.Text;
                BindableLayout.SetItemsSource(list, AttributeBox.Attributes);
            }
        }
    }
}
