using Jaldazo.XamarinApp.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddAddressPage : PageBase
    {
        public AddAddressPage ()
        {
            InitializeComponent ();
        }

        private object LoadPackstationAddressTemplate()
        {
            var layout = new JaldazoStackLayout();
            layout.Children.Add(CreateAddressField("Address_Forename", "AddAddress_FirstNamePlaceholder", "Forename", true));
            layout.Children.Add(CreateAddressField("Address_Name", "AddAddress_LastNamePlaceholder", "Name", true));
            layout.Children.Add(CreateAddressField("Address_PostNumber", "AddAddress_DhlPlaceholder", "PostNumber", false));
            layout.Children.Add(CreateAddressField("Address_PostOfficeNumber", "AddAddress_PostOfficePlaceholder", "PostOfficeNumber", false));
            layout.Children.Add(CreateAddressField("Address_PostCode", "AddAddress_PostCodePlaceholder", "PostCode", false));
            layout.Children.Add(CreateAddressField("Address_City", "AddAddress_PlacePlaceholder", "City", true));
            return layout;
        }

        private JaldazoTextField CreateAddressField(string errorKey, string placeholderKey, string textPath, bool disableTextPrediction)
        {
            var field = new JaldazoTextField();
            // The source is the page, so the path goes through BindingContext and follows it when
            // the view model is replaced. The errorKey becomes the FieldErrors indexer key.
            field.SetBinding(JaldazoTextField.ErrorTextProperty,
                new Binding("BindingContext.FieldErrors[" + errorKey + "]", converter: (IValueConverter)FindResource("Error"), source: this));
            // Only the name and city fields turn prediction off. The number and postcode fields
            // keep the control's default.
            if (disableTextPrediction)
                field.SetValue(JaldazoTextField.IsTextPredictionEnabledProperty, false);
            // This is bound rather than set once, so the placeholder follows the language
            // service's Translations.
            field.SetBinding(JaldazoTextField.PlaceholderProperty,
                new Binding("Translations[" + placeholderKey + "]", source: App.LanguageService));
            field.SetValue(JaldazoTextField.ReturnTypeProperty, ReturnType.Next);
            field.Style = (Style)FindResource("JaldazoTextInput");
            // With no source, this binds against the field's inherited BindingContext, so textPath
            // is relative to whatever context the layout receives.
            field.SetBinding(JaldazoTextField.TextProperty, new Binding(textPath));
            return field;
        }

        private object FindResource(string key)
        {
            // Page resources take precedence over the application's. A key found in neither fails
            // in the application lookup.
            if (Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}
