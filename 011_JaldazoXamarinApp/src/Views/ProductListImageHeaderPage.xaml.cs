/*
 * Switches the page's navigation bar between a transparent look and its default colors as the list
 * scrolls past an image header, and shows the static sort bar once the header has scrolled under
 * the navigation bar.
 */
using Xamarin.Forms;
using Jaldazo.XamarinApp.Controls;
using Xamarin.Forms.Xaml;
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductListImageHeaderPage : PageBase
    {
        /// <summary>
        /// A value of zero or less means not yet measured, so ProcessXScrolled retries GetMetrics
        /// before using it.
        /// </summary>
        double _navigationHeight;
        double _viewePortHeight;
        /// <summary>
        /// Starts true to match the constructor's transparent state. This way changes are applied
        /// only when the threshold is crossed.
        /// </summary>
        bool _navBarTransparent = true;
        ProductListImageHeaderPageModel _model;

        public ProductListImageHeaderPage() : base(false, false, false)
        {
            InitializeComponent();
            _navigationHeight = SetNavBarTranparent();
            var x = list.Header;
        }

        protected void GetMetrics()
        {
            // A height of zero means layout has not happened yet, so the stored value is kept.
            if (GetTemplateChild("grid") is Grid grid && grid.Height > 0)
            {
                _navigationHeight = grid.Height;
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (BindingContext is ProductListImageHeaderPageModel model)
            {
                _model = model;
            }

            SetNavBarTranparent();
        }

        public void ProcessXScrolled(float verticalOffset)
        {
            if (_navigationHeight <= 0)
            {
                GetMetrics();
            }
            if (_navigationHeight <= 0)
            {
                return;
            }

            // A missing model or image gives 0.
            var headerHeight = _model?.ContentHeaderImage?.Height ?? 0;
            if(headerHeight <= 0)
            {
                sortStatic.IsVisible = true;
                SetNavBarColorDefault();
            }
            // Example: header 300 and navigation 60 give a threshold of 240. An offset of 250
            // shows default colors, and scrolling back to 200 restores transparency.
            if (verticalOffset > (headerHeight - _navigationHeight))
            {
                if (_navBarTransparent)
                {
                    sortStatic.IsVisible = true;
                    SetNavBarColorDefault();
                    _navBarTransparent = false;
                }
            }
            else if(!_navBarTransparent)
            {
                sortStatic.IsVisible = false;
                SetNavBarTranparent();
                _navBarTransparent = true;
            }
        }

        void list_XScolled(object sender, ScrolledEventArgs e)
        {
            ProcessXScrolled((float)e.ScrollY);
        }
    }

}
