/*
 * Code-behind for a post-checkout thank-you page that shows no header navigation image, fits a web
 * view to its content once loaded, and sends a button click to the view model's dashboard command.
 */
using System;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckoutThankyouPage : PageBase 
    {
        public CheckoutThankyouPage() : base(false, false, false)
        {
            InitializeComponent();
            SetNavigationImage(ViewModels.HeaderBarNavigationType.None);
        }
        
        async void TrustedShops_PageFinished(object sender, EventArgs e)
        {
            // The cast requires the event's sender to be a JaldazoWebView.
            await ((JaldazoWebView)sender).ResizeToBody(10);
        }

        void JaldazoButton_OnButtonClicked(object sender, EventArgs e)
        {
            ((ViewModels.CheckoutThankyouPageModel) BindingContext).GotoDashboardCommand.ExecuteIfPossible();
        }
    }
} 
