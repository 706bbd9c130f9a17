using System;
using Jaldazo.Shop.ViewModels;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.ViewModels
{
    /// <summary>
    /// View model of a checkout whose row list is laid out by the page: the page hands in
    /// RowDelegates, which picks the template of a row by its container and item, and the
    /// container of the rows (InitializeFreeSamplesCell). A row the delegate has no template for
    /// keeps the container's own template.
    /// </summary>
    public class CheckoutViewModel : ViewModelBase
    {
        public Func<object, object, DataTemplate> RowDelegates { get; set; }

        /// <summary>
        /// Lets the rows of the container, the free samples row among them, take their templates
        /// from RowDelegates.
        /// </summary>
        public void InitializeFreeSamplesCell(BindableObject rowsContainer)
        {
            var fallback = BindableLayout.GetItemTemplateSelector(rowsContainer);
            if (fallback is RowTemplateSelector own)
                fallback = own.Fallback;
            BindableLayout.SetItemTemplateSelector(rowsContainer, new RowTemplateSelector(this, rowsContainer, fallback));
        }

        private sealed class RowTemplateSelector : DataTemplateSelector
        {
            private readonly CheckoutViewModel _viewModel;
            private readonly BindableObject _container;

            public RowTemplateSelector(CheckoutViewModel viewModel, BindableObject container, DataTemplateSelector fallback)
            {
                _viewModel = viewModel;
                _container = container;
                Fallback = fallback;
            }

            public DataTemplateSelector Fallback { get; }

            protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
            {
                return _viewModel.RowDelegates?.Invoke(_container, item)
                    ?? Fallback?.SelectTemplate(item, container)
                    ?? new DataTemplate(() => new ContentView());
            }
        }
    }

    // The rows of the checkout's row list that the checkout page gives templates of its own.
    public class CheckoutProductGroupRowViewModel : RowBaseViewModel { }

    public class CheckoutIncentivePositionRowViewModel : RowBaseViewModel { }

    public class CheckoutFreeSampleDisplayRowViewModel : RowBaseViewModel { }

    public class CheckoutCartCouponRowViewModel : RowBaseViewModel { }

    public class CheckoutHintRowViewModel : RowBaseViewModel { }
}
