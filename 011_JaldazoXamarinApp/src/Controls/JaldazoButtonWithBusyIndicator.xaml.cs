/*
 * A Xamarin.Forms content view wraps an inner button and busy indicator and exposes bindable
 * properties for them. Changes to Text and IsBusy both go through one helper, which blanks the
 * button's text and shows the indicator while busy, and restores the text and hides the indicator
 * otherwise. Background color changes are copied straight to the inner button.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class JaldazoButtonWithBusyIndicator : ContentView
	{
		/// <summary>
		/// Command, style and loading image have no change callback here, so this class only stores
		/// them; each defaults to null.
		/// </summary>
		public static readonly BindableProperty ButtonCommandProperty =
			BindableProperty.Create(nameof(ButtonCommand), typeof(ICommand), typeof(JaldazoButtonWithBusyIndicator), null,
				BindingMode.TwoWay, propertyChanged: null);

		public ICommand ButtonCommand
		{
			get => (ICommand)GetValue(ButtonCommandProperty);
			set => SetValue(ButtonCommandProperty, value);
		}

		public static readonly BindableProperty ButtonStyleProperty =
			BindableProperty.Create(nameof(ButtonStyle), typeof(Style), typeof(JaldazoButtonWithBusyIndicator), null,
				BindingMode.TwoWay);

		public Style ButtonStyle
		{
			get => (Style)GetValue(ButtonStyleProperty);
			set => SetValue(ButtonStyleProperty, value);
		}

		public static readonly BindableProperty LoadingImageProperty =
			BindableProperty.Create(nameof(LoadingImage), typeof(string), typeof(JaldazoButtonWithBusyIndicator), null,
				BindingMode.TwoWay);

		public string LoadingImage
		{
			get => (string)GetValue(LoadingImageProperty);
			set => SetValue(LoadingImageProperty, value);
		}

		public JaldazoButtonWithBusyIndicator()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Defaults to an empty string; every change runs OnTextChanged.
		/// </summary>
		public static readonly BindableProperty TextProperty =
			BindableProperty.Create(nameof(Text), typeof(string), typeof(JaldazoButtonWithBusyIndicator), string.Empty,
				BindingMode.TwoWay, null, OnTextChanged);

		public string Text
		{
			get => (string)GetValue(TextProperty);
			set => SetValue(TextProperty, value);
		}

		public static readonly BindableProperty IsBusyProperty =
			BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(JaldazoButtonWithBusyIndicator), false,
				BindingMode.TwoWay, null, OnIsBusyChanged);

		public bool IsBusy
		{
			get => (bool)GetValue(IsBusyProperty);
			set => SetValue(IsBusyProperty, value);
		}

		/// <summary>
		/// Defaults to white; the callback runs only on a change, so the default itself is never
		/// pushed to the inner button here.
		/// </summary>
		public static readonly BindableProperty ButtonBgColorProperty =
			BindableProperty.Create(nameof(ButtonBgColor), typeof(Color), typeof(JaldazoButtonWithBusyIndicator), Color.White,
				BindingMode.TwoWay, null, OnButtonBgColorChanged);

		public Color ButtonBgColor
		{
			get => (Color)GetValue(ButtonBgColorProperty);
			set => SetValue(ButtonBgColorProperty, value);
		}

		private static void OnTextChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var control = (JaldazoButtonWithBusyIndicator)bindable;
			// Pairs the new text with the current busy flag, so text set while busy is stored but
			// the button stays blank until IsBusy turns false.
			SetTextBasedOnBusy(control, control.IsBusy, (string)newValue);
		}

		private static void OnIsBusyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var control = (JaldazoButtonWithBusyIndicator)bindable;
			// Example: with Text "Save", IsBusy true gives button text "" and a visible indicator;
			// false restores "Save".
			SetTextBasedOnBusy(control, (bool)newValue, control.Text);
		}

		private static void SetTextBasedOnBusy(JaldazoButtonWithBusyIndicator control, bool isBusy, string text)
		{
			// Skips silently if either inner element is null; a value set then reaches the button
			// only on a later change.
			if (control._indicator == null || control._button == null)
			{
				return;
			}

			control._button.Text = isBusy ? string.Empty : text;
			control._indicator.IsVisible = isBusy;
		}

		private static void OnButtonBgColorChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var control = (JaldazoButtonWithBusyIndicator)bindable;

			// Same null guard as the text helper.
			if (control._button == null)
			{
				return;
			}
			control._button.BackgroundColor = (Color)newValue;
		}
	}
}
