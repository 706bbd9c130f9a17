/*
 * Shows payment-method logos in a fixed grid of two rows and five columns. The grid is filled from
 * the binding context: each time the context changes to a collection of payment method info, the
 * grid is cleared and rebuilt with one image per flagged method. Images go left to right, then top
 * to bottom, and at most ten are placed.
 */
using System.Collections.Generic;
using System.Linq;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Resources;
using FreshMvvm;
using Plugin.StoreReview.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoPaymentProviderCloud : ContentView
    {
        public JaldazoPaymentProviderCloud()
        {
            InitializeComponent();

            // The two rows and five columns set here must match the loop bounds below, or images
            // would land outside the defined cells.
            _paymentsGrid.RowDefinitions.Add(new RowDefinition());
            _paymentsGrid.RowDefinitions.Add(new RowDefinition());

            _paymentsGrid.ColumnDefinitions.Add(new ColumnDefinition());
            _paymentsGrid.ColumnDefinitions.Add(new ColumnDefinition());
            _paymentsGrid.ColumnDefinitions.Add(new ColumnDefinition());
            _paymentsGrid.ColumnDefinitions.Add(new ColumnDefinition());
            _paymentsGrid.ColumnDefinitions.Add(new ColumnDefinition());

            // The grid is filled only by this handler, so nothing shows until a binding context is
            // set.
            BindingContextChanged += JaldazoPaymentProviderCloud_BindingContextChanged;

        }

        private void JaldazoPaymentProviderCloud_BindingContextChanged(object sender, System.EventArgs e)
        {
            // Any other context, including null, leaves the current images untouched.
            if (BindingContext is not IEnumerable<PaymentMethodInfo> paymentCollection)
            {
                return;
            }

            // Only methods flagged for this control get an image, and they keep the collection's
            // order.
            List<Image> paymentList = new List<Image>(paymentCollection.Where(x => x.ShowInPaymentCloudControl).Select(x => new Image() { Source = x.ImageUrl }));

            _paymentsGrid.Children.Clear();

            var currentIndex = 0;
            for (var row = 0; row < 2; row++)
            {
                for (var column = 0; column < 5; column++)
                {
                    // The break leaves only the column loop, but every later row breaks at once
                    // too. With 7 images, row 0 gets columns 0–4 and row 1 gets columns 0–1.
                    if (currentIndex >= paymentList.Count)
                        break;

                    var image = paymentList[currentIndex];
                    currentIndex++;

                    _paymentsGrid.Children.Add(image, column, row);
                }
            }
        }

        /// <summary>
        /// Resolved from the container on every read, not cached.
        /// </summary>
        public ILanguageService LanguageService => FreshIOC.Container.Resolve<ILanguageService>();
    }
}
