/*
 * Code-behind for a product list page that passes the sort and filter box's tap events on to
 * commands of the page model bound as its BindingContext.
 */
using System;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Extensions;
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ProductListPage : PageBase
    {
        /// <summary>
        /// The cast assumes BindingContext is a ProductListPageModel; another type throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        private void JaldazoSortAndFilterBox_OnFilterTapped(object sender, EventArgs e)
        {
            ((ProductListPageModel)BindingContext).FilterTappedCommand.ExecuteIfPossible();
        }

        private void JaldazoSortAndFilterBox_OnSortTapped(object sender, EventArgs e)
        {
            ((ProductListPageModel)BindingContext).SortingTappedCommand.ExecuteIfPossible();
        }

        public ProductListPage() : base(false, false, false)
		{
			// Builds the page's compiled XAML content.
			InitializeComponent();
		}
	}

}
