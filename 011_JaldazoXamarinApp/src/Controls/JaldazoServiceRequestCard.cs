using System;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    /// <summary>
    /// Card on the product page that invites a service request: a text and a button; the button
    /// raises ButtonClicked.
    /// </summary>
    public class JaldazoServiceRequestCard : ContentView
    {
        public JaldazoServiceRequestCard()
        {
            var text = new Label { Margin = new Thickness(0, 0, 0, 16) };
            text.SetBinding(Label.TextProperty, new Binding("Translations[ServiceRequest_Description]", source: App.LanguageService));
            var button = new Button();
            button.SetBinding(Button.TextProperty, new Binding("Translations[ServiceRequestModel_Title]", source: App.LanguageService));
            button.Clicked += (s, e) => ButtonClicked?.Invoke(this, e);

            BackgroundColor = Color.FromHex("#f5f0eb");
            Padding = new Thickness(16, 24);
            Content = new StackLayout { Children = { text, button } };
        }

        public event EventHandler ButtonClicked;
    }
}
