/*
 * Carries navigation options for the checkout page; the PayPal express flow sets
 * IsExpressCheckout.
 */
namespace Jaldazo.XamarinApp.ViewModels
{
    public class CheckoutPageModelOptions
    {
        public bool IsExpressCheckout { get; set; }
    }
}
