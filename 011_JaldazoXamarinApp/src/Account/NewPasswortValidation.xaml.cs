/*
 * Checks a bound password against three rules and exposes each result as a bindable flag for the
 * view to bind to. Setting Password fires OnPasswordChanged, which calls ValidateNewPassword to
 * recompute HasCapitalLetter, HasNumeric and HasRightNumberOfLetters, then IsValid from all three.
 * The flag setters are private, so code outside this class reads them but does not assign them
 * through the properties.
 */
using System;
using System.Linq;

using Jaldazo.Utils.Base.Services;

using FreshMvvm;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Account
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class NewPasswortValidation : ContentView
	{
		public NewPasswortValidation()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// OnPasswordChanged is the propertyChanged callback, so each changed value triggers
		/// revalidation; until then every flag keeps its false default.
		/// </summary>
		public static readonly BindableProperty PasswordProperty = BindableProperty.Create("Password", typeof(string), typeof(NewPasswortValidation), default(string), BindingMode.OneWay, null, OnPasswordChanged, null);

		public string Password
		{
			get => (string)this.GetValue(PasswordProperty);
			set => this.SetValue(PasswordProperty, value);
		}

		private static void OnPasswordChanged(BindableObject bindable, object oldvalue, object newvalue)
		{
			((NewPasswortValidation)bindable).ValidateNewPassword();
		}

		public static readonly BindableProperty IsValidProperty = BindableProperty.Create("IsValid", typeof(bool), typeof(NewPasswortValidation), false, BindingMode.OneWay);

		public bool IsValid
		{
			get => (bool)this.GetValue(IsValidProperty);
			private set => this.SetValue(IsValidProperty, value);
		}

		public static readonly BindableProperty HasCapitalLetterProperty = BindableProperty.Create("HasCapitalLetter", typeof(bool), typeof(NewPasswortValidation), false, BindingMode.OneWay);

		public bool HasCapitalLetter
		{
			get => (bool)this.GetValue(HasCapitalLetterProperty);
			private set => this.SetValue(HasCapitalLetterProperty, value);
		}
		public static readonly BindableProperty HasNumericProperty = BindableProperty.Create("HasNumeric", typeof(bool), typeof(NewPasswortValidation), false, BindingMode.OneWay);

		public bool HasNumeric
		{
			get => (bool)this.GetValue(HasNumericProperty);
			private set => this.SetValue(HasNumericProperty, value);
		}
		public static readonly BindableProperty HasRightNumberOfLettersProperty = BindableProperty.Create("HasRightNumberOfLetters", typeof(bool), typeof(NewPasswortValidation), false, BindingMode.OneWay);

		public bool HasRightNumberOfLetters
		{
			get => (bool)this.GetValue(HasRightNumberOfLettersProperty);
			private set => this.SetValue(HasRightNumberOfLettersProperty, value);
		}

		private void ValidateNewPassword()
		{
			// A null password is treated as empty, so the checks run without throwing and all
			// flags come out false.
			string pass = Password ?? string.Empty;

			// Char.IsUpper and Char.IsDigit are Unicode-aware, so non-ASCII uppercase letters and
			// digits also count.
			this.HasCapitalLetter = pass.Any(Char.IsUpper);
			this.HasNumeric = pass.Any(Char.IsDigit);
			// Both bounds are inclusive: lengths 6 and 24 pass, 5 and 25 fail; Length counts
			// UTF-16 code units.
			this.HasRightNumberOfLetters = pass.Length >= 6 && pass.Length <= 24;

			// Set after the three flags so it combines their freshly computed values.
			this.IsValid = this.HasCapitalLetter && this.HasNumeric && this.HasRightNumberOfLetters;
		}

		/// <summary>
		/// Resolved from the FreshMvvm container on every read rather than cached.
		/// </summary>
		public ILanguageService LanguageService => FreshIOC.Container.Resolve<ILanguageService>();
	}
}
