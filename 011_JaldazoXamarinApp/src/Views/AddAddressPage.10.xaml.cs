using System;
using Jaldazo.XamarinApp.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AddAddressPage : PageBase
	{
		

		/// <summary>
		/// Builds the parcel-shop widget and the manual address fields in code, each bound to the
		/// page's view model.
		/// </summary>
		object LoadDataTemplate()
		{
			var webView = new JaldazoWebView
			{
				HeightRequest = 600,
				HorizontalOptions = LayoutOptions.Fill,
			};
			// The web view is bound to the whole binding context as its callback, so the page's
			// view model receives what the widget reports. The binding follows this page, so a
			// later change of BindingContext reaches the widget too.
			webView.SetBinding(JaldazoWebView.CallbackProperty, new Binding { Source = this, Path = "BindingContext" });
			webView.SetBinding(VisualElement.IsVisibleProperty,
				new Binding { Source = this, Path = "BindingContext.IsHermesPaketShopWidgetVisible" });
			webView.SetBinding(WebView.SourceProperty,
				new Binding { Source = this, Path = "BindingContext.HermesUrl" });

			var forenameField = new JaldazoTextField
			{
				IsTextPredictionEnabled = false,
				ReturnType = ReturnType.Next,
				Style = GetStaticResource<Style>("JaldazoTextInput")
			};
			forenameField.SetBinding(JaldazoTextField.ErrorTextProperty, new Binding { Source = this, Path = "BindingContext.FieldErrors[Address_Forename]", Converter = GetStaticResource<IValueConverter>("Error") });
			// Placeholders bind to the language service, so they update when its Translations
			// raise a change, independent of the page's binding context.
			forenameField.SetBinding(JaldazoTextField.PlaceholderProperty, new Binding { Source = App.LanguageService, Path = "Translations[AddAddress_FirstNamePlaceholder]" });
			// No Source is set, so this path resolves against the field's own inherited
			// BindingContext, unlike the error binding above, which goes through the page.
			forenameField.SetBinding(JaldazoTextField.TextProperty, new Binding { Path = "Forename" });

			var nameField = new JaldazoTextField
			{
				IsTextPredictionEnabled = false,
				ReturnType = ReturnType.Next,
				Style = GetStaticResource<Style>("JaldazoTextInput")
			};
			nameField.SetBinding(JaldazoTextField.ErrorTextProperty, new Binding { Source = this, Path = "BindingContext.FieldErrors[Address_Name]", Converter = GetStaticResource<IValueConverter>("Error") });
			nameField.SetBinding(JaldazoTextField.PlaceholderProperty, new Binding { Source = App.LanguageService, Path = "Translations[AddAddress_LastNamePlaceholder]" });
			nameField.SetBinding(JaldazoTextField.TextProperty, new Binding { Path = "Name" });

			var streetField = new JaldazoTextField
			{
				IsTextPredictionEnabled = false,
				ReturnType = ReturnType.Next,
				Style = GetStaticResource<Style>("JaldazoTextInput")
			};
			streetField.SetBinding(JaldazoTextField.ErrorTextProperty, new Binding { Source = this, Path = "BindingContext.FieldErrors[Address_Street]", Converter = GetStaticResource<IValueConverter>("Error") });
			streetField.SetBinding(JaldazoTextField.PlaceholderProperty, new Binding { Source = App.LanguageService, Path = "Translations[AddAddress_StreetNrPlaceholder]" });
			streetField.SetBinding(JaldazoTextField.TextProperty, new Binding { Path = "Street" });

			// Text prediction is left at its default here and on the post code field, unlike the
			// name, street and city fields, which turn it off.
			var paketShopNumberField = new JaldazoTextField
			{
				ReturnType = ReturnType.Next,
				Style = GetStaticResource<Style>("JaldazoTextInput")
			};
			paketShopNumberField.SetBinding(JaldazoTextField.ErrorTextProperty, new Binding { Source = this, Path = "BindingContext.FieldErrors[Address_PaketShopNumber]", Converter = GetStaticResource<IValueConverter>("Error") });
			paketShopNumberField.SetBinding(JaldazoTextField.PlaceholderProperty, new Binding { Source = App.LanguageService, Path = "Translations[AddAddress_ShopPlaceholder]" });
			paketShopNumberField.SetBinding(JaldazoTextField.TextProperty, new Binding { Path = "PaketShopNumber" });

			var postCodeField = new JaldazoTextField
			{
				ReturnType = ReturnType.Next,
				Style = GetStaticResource<Style>("JaldazoTextInput")
			};
			postCodeField.SetBinding(JaldazoTextField.ErrorTextProperty, new Binding { Source = this, Path = "BindingContext.FieldErrors[Address_PostCode]", Converter = GetStaticResource<IValueConverter>("Error") });
			postCodeField.SetBinding(JaldazoTextField.PlaceholderProperty, new Binding { Source = App.LanguageService, Path = "Translations[AddAddress_PostCodePlaceholder]" });
			postCodeField.SetBinding(JaldazoTextField.TextProperty, new Binding { Path = "PostCode" });

			var cityField = new JaldazoTextField
			{
				IsTextPredictionEnabled = false,
				ReturnType = ReturnType.Next,
				Style = GetStaticResource<Style>("JaldazoTextInput")
			};
			cityField.SetBinding(JaldazoTextField.ErrorTextProperty, new Binding { Source = this, Path = "BindingContext.FieldErrors[Address_City]", Converter = GetStaticResource<IValueConverter>("Error") });
			cityField.SetBinding(JaldazoTextField.PlaceholderProperty, new Binding { Source = App.LanguageService, Path = "Translations[AddAddress_PlacePlaceholder]" });
			cityField.SetBinding(JaldazoTextField.TextProperty, new Binding { Path = "City" });

			// The negative horizontal margin widens the button by 8 on each side beyond the
			// stack's content area.
			var changeButton = new JaldazoButton
			{
				Margin = new Thickness(-8, 0, -8, 0),
				Style = GetStaticResource<Style>("ButtonLWithBorder")
			};
			changeButton.SetBinding(Button.CommandProperty, new Binding { Source = this, Path = "BindingContext.ChangeHermesPaketShopCommand" });
			changeButton.SetBinding(Button.TextProperty, new Binding { Source = App.LanguageService, Path = "Translations[AddAddress_Change]" });

			var addressFields = new JaldazoStackLayout
			{
				Children =
				{
					forenameField,
					nameField,
					streetField,
					paketShopNumberField,
					postCodeField,
					cityField,
					changeButton
				}
			};
			// Bound to the same flag as the web view but inverted, so exactly one of the widget
			// and the manual fields is visible at a time.
			addressFields.SetBinding(VisualElement.IsVisibleProperty,
				new Binding { Source = this, Path = "BindingContext.IsHermesPaketShopWidgetVisible", Converter = GetStaticResource<IValueConverter>("inverseBooleanConverter") });

			// The web view comes first, so when it is hidden the manual fields take its place at
			// the top.
			return new JaldazoStackLayout
			{
				Children =
				{
					webView,
					addressFields
				}
			};
		}

		/// <summary>
		/// Looks the key up in this page's resources first, then in the application's. A missing
		/// key, or a value of another type, yields null through "as" when found on the page;
		/// Application.Current.Resources[key] throws KeyNotFoundException when the key is in
		/// neither.
		/// </summary>
		T GetStaticResource<T>(string key) where T : class
		{
			if (Resources != null && Resources.TryGetValue(key, out var value))
				return value as T;

			return Application.Current.Resources[key] as T;
		}
	}
}
