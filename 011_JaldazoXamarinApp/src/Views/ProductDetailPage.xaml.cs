/*
 * Code-behind for a product detail page that relays two event handlers, presumably wired in its
 * XAML, to commands on the bound ProductDetailPageModel.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Jaldazo.XamarinApp.Extensions;
using Jaldazo.XamarinApp.ViewModels;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductDetailPage : PageBase
    {
        public ProductDetailPage() : base(false, false, false)
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// The cast throws unless BindingContext is a ProductDetailPageModel, and a null context
        /// fails when the command is read.
        /// </summary>
        private void JaldazoVariationRowWithExpander_OnShowMoreVariationsTapped(object sender, EventArgs e)
        {
            ((ProductDetailPageModel)BindingContext).ShowMoreVariationsTappedCommand.ExecuteIfPossible() ;
        }

        private void JaldazoServiceRequestCard_OnButtonClicked(object sender, EventArgs e)
        {
            ((ProductDetailPageModel)BindingContext).ServiceRequestTappedCommand.ExecuteIfPossible();
        }
    }
}
