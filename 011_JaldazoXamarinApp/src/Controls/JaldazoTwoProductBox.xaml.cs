/*
 * Code-behind for a composite product box that forwards product taps from its inner product views
 * to the outside. The handler with the product argument runs the bound TappedCommand and then
 * raises the Tapped event, so consumers can use either a command binding or an event subscription.
 */
using Jaldazo.Shop.ViewModels;
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class JaldazoTwoProductBox : ContentView
	{
        public static readonly BindableProperty TappedCommandProperty = BindableProperty.Create("TappedCommand", typeof(ICommand), typeof(JaldazoTwoProductBox), default(ICommand), BindingMode.OneWay);
        public ICommand TappedCommand
        {
            get { return (ICommand)GetValue(TappedCommandProperty); }
            set { SetValue(TappedCommandProperty, value); }
        }
        public event EventHandler<EventArgs> Tapped;

        public JaldazoTwoProductBox ()
		{
			InitializeComponent ();
		}

        private void JaldazoSingleProduct_Tapped(object sender, ProductTappedEventArgs e)
        {
            // The command runs only when it is bound and CanExecute returns true; a null command
            // makes the condition false.
            if (TappedCommand?.CanExecute(e.Product) ?? false)
            {
                TappedCommand?.Execute(e.Product);
            }
            // Tapped fires even when the command was skipped, and its sender is this box rather
            // than the inner product view.
            Tapped?.Invoke(this, new ProductTappedEventArgs { Product = e.Product });
        }
        private void JaldazoSingleProduct_Tapped(object sender, EventArgs e)
        {
        }
    }
}
