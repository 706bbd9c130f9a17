using System.Linq;
using Jaldazo.Shop.Models;
using Jaldazo.Utils.Api;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.ViewModels.Addresses.Add;
using Jaldazo.XamarinApp.Views.Logic.Actions;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddAddressPage : PageBase
    {
        public AddAddressPage()
        {
            // Xamarin.Forms XAML Previewer hack.
            try
            {
                // Reading the resource throws when it is missing, as happens when the XAML
                // Previewer creates the page; the catch then returns early so InitializeComponent
                // is skipped.
                var vm = Resources["ChooseCountryTemplate"];
            }
            catch
            {
                return;
            }

            // Runs only when the resource lookup above succeeded.
            InitializeComponent();
        }

        private sealed partial class AddressFormTemplateLoader
        {
            internal object LoadDataTemplate()
            {
                var page = FindByName("_page");
                var languageService = App.LanguageService;

                // Error and placeholder bindings use explicit sources, so only the text binding
                // follows the field's own BindingContext.
                JaldazoTextField CreateTextField(string errorField, string placeholderKey, int tabIndex, string textPath)
                {
                    var field = new JaldazoTextField();
                    // The error binding goes through the page's BindingContext, so the entry for
                    // errorField in FieldErrors is passed through the "Error" converter.
                    field.SetBinding(JaldazoTextField.ErrorTextProperty,
                        new Binding("BindingContext.FieldErrors[" + errorField + "]",
                            converter: (IValueConverter)FindResource("Error"), source: page));
                    field.SetBinding(JaldazoTextField.PlaceholderProperty,
                        new Binding("Translations[" + placeholderKey + "]", source: languageService));
                    field.Style = (Style)FindResource("JaldazoTextInput");
                    // Tab indexes run 1 to 7 down the form; the country presenter has none.
                    field.TabIndex = tabIndex;
                    field.SetBinding(JaldazoTextField.TextProperty, new Binding(textPath));
                    return field;
                }

                var stack = new JaldazoStackLayout();

                // Children are added top to bottom in the visual order of the form, so reordering
                // these blocks reorders the screen.
                var forenameField = CreateTextField("Address_Forename", "AddAddress_FirstNamePlaceholder", 1, "Forename");
                forenameField.SetValue(JaldazoTextField.IsTextPredictionEnabledProperty, false);
                forenameField.SetValue(JaldazoTextField.ReturnTypeProperty, ReturnType.Next);
                stack.Children.Add(forenameField);

                var nameField = CreateTextField("Address_Name", "AddAddress_LastNamePlaceholder", 2, "Name");
                nameField.SetValue(JaldazoTextField.IsTextPredictionEnabledProperty, false);
                nameField.SetValue(JaldazoTextField.ReturnTypeProperty, ReturnType.Next);
                stack.Children.Add(nameField);

                // The street column takes three star units and the number one, e.g. on 400 wide
                // after the margin street gets about 294 and number about 98.
                var streetGrid = new JaldazoGrid
                {
                    ColumnDefinitions = new ColumnDefinitionCollection
                    {
                        new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) },
                        new ColumnDefinition { Width = GridLength.Star }
                    }
                };

                var streetField = CreateTextField("Address_Street", "AddAddress_StreetPlaceholder", 3, "Street");
                Grid.SetColumn(streetField, 0);
                streetField.SetValue(JaldazoTextField.IsTextPredictionEnabledProperty, false);
                streetField.SetValue(JaldazoTextField.ReturnTypeProperty, ReturnType.Next);
                streetGrid.Children.Add(streetField);

                var houseNumberField = CreateTextField("Address_HouseNumber", "AddAddress_NrPlaceholder", 4, "HouseNumber");
                Grid.SetColumn(houseNumberField, 1);
                // Left margin separates the house number from the street field.
                houseNumberField.Margin = new Thickness(8, 0, 0, 0);
                houseNumberField.SetValue(JaldazoTextField.IsTextPredictionEnabledProperty, false);
                houseNumberField.SetValue(JaldazoTextField.ReturnTypeProperty, ReturnType.Next);
                streetGrid.Children.Add(houseNumberField);
                stack.Children.Add(streetGrid);

                var additionGrid = new JaldazoGrid();
                var additionField = CreateTextField("Address_Addition", "AddAddress_AddressPlaceholder", 5, "Addition");
                additionField.SetValue(JaldazoTextField.ReturnTypeProperty, ReturnType.Next);
                additionGrid.Children.Add(additionField);
                stack.Children.Add(additionGrid);

                var countryPresenter = new JaldazoContentPresenter
                {
                    ItemTemplate = (DataTemplate)FindResource("ChooseCountryTemplate")
                };
                stack.Children.Add(countryPresenter);

                var postCodeGrid = new JaldazoGrid();
                var postCodeField = CreateTextField("Address_PostCode", "AddAddress_PostCodePlaceholder", 6, "PostCode");
                postCodeField.SetValue(JaldazoTextField.ReturnTypeProperty, ReturnType.Next);
                postCodeGrid.Children.Add(postCodeField);
                stack.Children.Add(postCodeGrid);

                var cityGrid = new JaldazoGrid();
                // The city field is the last input and keeps the default return type.
                var cityField = CreateTextField("Address_City", "AddAddress_PlacePlaceholder", 7, "City");
                cityField.SetValue(JaldazoTextField.IsTextPredictionEnabledProperty, false);
                cityGrid.Children.Add(cityField);
                stack.Children.Add(cityGrid);

                return stack;
            }

            private object FindByName(string name)
            {
                // parentValues is searched in its stored order and the first name scope that knows
                // the name wins; null is returned when none does.
                foreach (var parent in parentValues.OfType<BindableObject>())
                {
                    var value = NameScope.GetNameScope(parent)?.FindByName(name);
                    if (value != null)
                        return value;
                }

                return null;
            }

            private object FindResource(string key)
            {
                foreach (var parent in parentValues)
                {
                    // A parent can be a ResourceDictionary itself or a VisualElement carrying one;
                    // any other parent is skipped.
                    var resources = parent as ResourceDictionary ?? (parent as VisualElement)?.Resources;
                    if (resources != null && resources.TryGetValue(key, out var value))
                        return value;
                }

                // Falls back to application-level resources, where the indexer throws
                // KeyNotFoundException if the key is absent there too.
                return Application.Current.Resources[key];
            }
        }
    }
}
