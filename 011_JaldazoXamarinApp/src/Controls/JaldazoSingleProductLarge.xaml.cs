/*
 * Forwards taps on this product view to a bindable command and to a Tapped event, both given the
 * view's binding context as the product, and computes a premium flag from the container-resolved
 * application context.
 */
using Jaldazo.XamarinApp.Core;
using Jaldazo.Shop.ViewModels;
using FreshMvvm;
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class JaldazoSingleProductLarge : ContentView
	{
		public bool IsPremium
		{
			get
			{
				// Resolved on each read, so the flag follows the current user and order.
				var applicationContext = FreshIOC.Container.Resolve<IApplicationContext>();
				// True only with a signed-in user and a premium subscription in the current order.
				return applicationContext.CurrentUser is not null
					&& applicationContext.CurrentOrder.ContainsPremiumSubscription;
			}
		}

		public event EventHandler<EventArgs> Tapped;

		public static readonly BindableProperty TappedCommandProperty = BindableProperty.Create("TappedCommand", typeof(ICommand), typeof(JaldazoSingleProductLarge), null, BindingMode.OneWay);
		public ICommand TappedCommand { get { return (ICommand)GetValue(TappedCommandProperty); } set { SetValue(TappedCommandProperty, value); } }

		public static readonly BindableProperty TappedCommandParameterProperty = BindableProperty.Create("TappedCommandParameter", typeof(object), typeof(JaldazoSingleProductLarge), null, BindingMode.OneWay);
		public object TappedCommandParameter { get { return GetValue(TappedCommandParameterProperty); } set { SetValue(TappedCommandParameterProperty, value); } }

		public JaldazoSingleProductLarge()
		{
			InitializeComponent();

			var gestureRecogniser = new TapGestureRecognizer();
			GestureRecognizers.Add(gestureRecogniser);

			gestureRecogniser.Tapped += TapGestureRecogniser_Tapped;

		}
		private void TapGestureRecogniser_Tapped(object sender, EventArgs e)
		{
			var product = BindingContext;

			// A missing command or a false CanExecute skips execution, yet the event below still
			// fires.
			if (TappedCommand?.CanExecute(product) == true)
			{
				TappedCommand?.Execute(product);
			}

			// Product is null when the binding context is not a ProductViewModel.
			Tapped?.Invoke(this, new ProductTappedEventArgs
			{
				Product = product as ProductViewModel
			});
		}
	}
}
