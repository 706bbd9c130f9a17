using Jaldazo.XamarinApp.Controls;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Views {
    
    
    public partial class AddAddressPage : global::Jaldazo.XamarinApp.Views.PageBase {
        
        /// <summary>
        /// Builds the address form: name fields stacked, street and house number sharing one row at
        /// 3:1 width, then post code, city and the cancel button.
        /// </summary>
        private object LoadAddressFieldsTemplate() {
            var languageService = App.LanguageService;
            var layout = new JaldazoStackLayout();

            var forenameField = CreateAddressTextField("Address_Forename", "AddAddress_FirstNamePlaceholder", "Forename", 1, languageService);
            forenameField.SetValue(JaldazoTextField.IsTextPredictionEnabledProperty, false);
            forenameField.SetValue(JaldazoTextField.ReturnTypeProperty, ReturnType.Next);
            layout.Children.Add(forenameField);

            var nameField = CreateAddressTextField("Address_Name", "AddAddress_LastNamePlaceholder", "Name", 2, languageService);
            nameField.SetValue(JaldazoTextField.IsTextPredictionEnabledProperty, false);
            nameField.SetValue(JaldazoTextField.ReturnTypeProperty, ReturnType.Next);
            layout.Children.Add(nameField);

            var streetGrid = new JaldazoGrid();
            streetGrid.ColumnDefinitions = new ColumnDefinitionCollection {
                new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) },
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
            };

            var streetField = CreateAddressTextField("Address_Street", "AddAddress_StreetPlaceholder", "Street", 3, languageService);
            Grid.SetColumn(streetField, 0);
            streetField.SetValue(JaldazoTextField.IsTextPredictionEnabledProperty, false);
            streetField.SetValue(JaldazoTextField.ReturnTypeProperty, ReturnType.Next);
            streetGrid.Children.Add(streetField);

            var houseNumberField = CreateAddressTextField("Address_HouseNumber", "AddAddress_NrPlaceholder", "HouseNumber", 4, languageService);
            Grid.SetColumn(houseNumberField, 1);
            houseNumberField.Margin = new Thickness(8, 0, 0, 0);
            houseNumberField.SetValue(JaldazoTextField.IsTextPredictionEnabledProperty, false);
            houseNumberField.SetValue(JaldazoTextField.ReturnTypeProperty, ReturnType.Next);
            streetGrid.Children.Add(houseNumberField);

            layout.Children.Add(streetGrid);

            var postCodeGrid = new JaldazoGrid();
            var postCodeField = CreateAddressTextField("Address_PostCode", "AddAddress_PostCodePlaceholder", "PostCode", 6, languageService);
            // Post code keeps text prediction at its default and sets ReturnType.Next, like the
            // fields above it.
            postCodeField.SetValue(JaldazoTextField.ReturnTypeProperty, ReturnType.Next);
            postCodeGrid.Children.Add(postCodeField);
            layout.Children.Add(postCodeGrid);

            var cityGrid = new JaldazoGrid();
            var cityField = CreateAddressTextField("Address_City", "AddAddress_PlacePlaceholder", "City", 7, languageService);
            // City is the last text field, so its return type is left at the default instead of
            // Next.
            cityField.SetValue(JaldazoTextField.IsTextPredictionEnabledProperty, false);
            cityGrid.Children.Add(cityField);
            layout.Children.Add(cityGrid);

            var cancelButton = new JaldazoButton();
            cancelButton.SetBinding(Button.CommandProperty, new Binding("CancelSelectCommand"));
            cancelButton.Style = (Style)LookupStaticResource("ButtonXSWithBorder");
            // Thickness(1, 24) gives 1 left and right and 24 top and bottom.
            cancelButton.Margin = new Thickness(1, 24);
            cancelButton.FontSize = 18;
            cancelButton.HeightRequest = 48;
            cancelButton.SetBinding(Button.TextProperty, new Binding("Translations[ChangePackingStation]", source: languageService));
            layout.Children.Add(cancelButton);

            return layout;
        }

        private JaldazoTextField CreateAddressTextField(string errorKey, string placeholderKey, string textPath, int tabIndex, object languageService) {
            var field = new JaldazoTextField();
            // The error binding uses this page as source and walks through BindingContext, so it
            // follows whichever view model is set on the page rather than the field's own context.
            field.SetBinding(JaldazoTextField.ErrorTextProperty,
                new Binding("BindingContext.FieldErrors[" + errorKey + "]", converter: (IValueConverter)LookupStaticResource("Error"), source: this));
            field.SetBinding(JaldazoTextField.PlaceholderProperty,
                new Binding("Translations[" + placeholderKey + "]", source: languageService));
            field.Style = (Style)LookupStaticResource("JaldazoTextInput");
            // Tab order runs 1, 2, 3, 4, then 6 and 7; only relative order matters, so the gap
            // after 4 leaves the sequence intact.
            field.TabIndex = tabIndex;
            // No source is given, so Text binds against the field's inherited BindingContext,
            // normally the page's view model.
            field.SetBinding(JaldazoTextField.TextProperty, new Binding(textPath));
            return field;
        }

        /// <summary>
        /// The page's own resources win over application-wide ones with the same key; a missing key
        /// yields null, which the callers' casts pass on as a null style or converter.
        /// </summary>
        private object LookupStaticResource(string key) {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
