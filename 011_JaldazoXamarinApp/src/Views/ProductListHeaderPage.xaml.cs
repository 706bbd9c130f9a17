/*
 * Pins a sort bar once the list scrolls past its header. The scroll handler passes the offset to
 * ProcessXScrolled, which reads the bound page model, caches the navigation grid height once it is
 * positive, and compares the offset with the header height.
 */
using Jaldazo.XamarinApp.ViewModels;
using Jaldazo.Shop.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ProductListHeaderPage : PageBase
{
    /// <summary>
    /// Stays zero until a layout pass gives the grid a height; zero means not yet measured.
    /// </summary>
    double _navigationHeight;

    bool _navBarTransparent = true;

    public ProductListHeaderPage () : base (false, false, false)
    {
        InitializeComponent();
    }

    public void RecalculateControls (bool hasHeader)
    {
    }

    protected void GetMetrics()
    {
        if((GetTemplateChild("grid") as Grid) is Grid grid && grid.Height > 0)
        {
            _navigationHeight = grid.Height;
        }
    }

    public void ProcessXScrolled(float verticalOffset)
    {
        if (BindingContext is ProductListHeaderPageModel vm)
        {
            // Without a filter bar the pinned bar is kept hidden and no other checks run.
            if (vm.NoFilterBar)
            {
                if (sortStatic.IsVisible == true)
                {
                    sortStatic.IsVisible = false;
                }
                return ;
            }
            
            //если поиск и сортировка еще не проинициализированы
            if (vm.Initialized == false) return ;

            if (_navigationHeight <= 0)
            {
                GetMetrics();
            }

            //если метрики не посчитались
            if (_navigationHeight <= 0) return ;

            var headerHeight = header.Height;

            //если хедера нет
            if (headerHeight == 0 && vm.NoHeader == true)
            {
                // With no header, show the bar at once and push the scroll view 64 units down
                // below it.
                sortStatic.IsVisible = true;
                scrollView.Margin = new Thickness(0,64,0,0);
                return;
            }

            // Example: with a header 120 high, offset 130 shows the bar, while offset 100 falls
            // through and hides it.
            if (verticalOffset > headerHeight) //если скрываем поиск и сортировку
            {
                sortStatic.IsVisible = true;
                return;
            }

            sortStatic.IsVisible = false;
        }
    }

    void list_XScolled(object sender, ScrolledEventArgs e)
    {
        ProcessXScrolled((float)e.ScrollY);
    }
}
}
