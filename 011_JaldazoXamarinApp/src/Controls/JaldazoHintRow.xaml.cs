/*
 * Shows a row only while a hint view model is bound: it starts hidden, and the bindable Hint
 * property's change callback sets visibility on each new value.
 */
using Jaldazo.Shop.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class JaldazoHintRow : ContentView
	{
		public static readonly BindableProperty HintProperty = BindableProperty.Create(nameof(Hint), typeof(ApiHintRowViewModel), typeof(JaldazoHintRow), default(ApiHintRowViewModel), BindingMode.OneWay, null, propertyChanged: OnHintChanged);

		public JaldazoHintRow()
		{
			InitializeComponent();

			// Default Hint is null and no change callback runs for it, so the row must start
			// hidden here.
			IsVisible = false;
		}

		public ApiHintRowViewModel Hint
		{
			get => (ApiHintRowViewModel)GetValue(HintProperty);
			set => SetValue(HintProperty, value);
		}

		static void OnHintChanged(BindableObject bindable, object oldvalue, object newvalue)
		{
			var bar = (JaldazoHintRow)bindable;
			// A null Hint hides the row and any non-null Hint shows it.
			bar.IsVisible = newvalue != null;
		}
	}
}
