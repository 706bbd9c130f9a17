/*
 * Shows a menu split into two lists. Init stores the given menu and creates empty MenuListDamen
 * and MenuListHerren, and each time the view appears these lists are filled from the children of
 * two fixed top-level entries. MenuClicked pushes a product list page model for the tapped item,
 * choosing the image header variant when the item has a ContentHeaderImage.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class TabbedMenuPageModel : BasePageModel
    {
        private ObservableCollection<MenuItemViewModel> _menuList = new ObservableCollection<MenuItemViewModel>();


        protected IApiDataService _service;
        protected IApplicationContext _context;

        public TabbedMenuPageModel()
        {
            MenuClicked = new AsyncCommand<MenuItemViewModel>(async menu =>
            {
                // Both targets get the tapped menu item as init data; only the presence of
                // ContentHeaderImage decides which one is pushed.
                if (menu.ContentHeaderImage != null)
                {
                    await CoreMethods.PushPageModel<ProductListImageHeaderPageModel>(menu, false, false);
                }
                else
                {
                    await CoreMethods.PushPageModel<ProductListHeaderPageModel>(menu, false, false);
                }
            });
        }

        public ICommand MenuClicked { get; protected set; }

        private MenuItemViewModel _selectedItem;
        private MenuItemViewModel _menu;

        public MenuItemViewModel SelectedItem
        {
            get => _selectedItem; set => SetProperty(ref _selectedItem, value);
        }

        public override async void Init(object initData)
        {
            // Any init data that is not a MenuItemViewModel returns early, leaving _menu and both
            // lists unset.
            if (!(initData is MenuItemViewModel menu))
            {
                return;
            }

            HeaderTitle = menu.Text;

            MenuListDamen = new ObservableCollection<MenuItemViewModel>();
            MenuListHerren = new ObservableCollection<MenuItemViewModel>();
            _menu = menu;
        }

        protected override async void ViewIsAppearing(object sender, System.EventArgs e)
        {
            base.ViewIsAppearing(sender, e);

            // Runs on every appearance, so the Text checks below keep repeated appearances from
            // adding an entry twice. A child whose Text is already in a list is skipped, so of two
            // children sharing a Text only the first is kept. First throws if no child has Id 168
            // or 174.
            if (_menu.Children != null && _menu.Children.Count > 0)
            {
                foreach (var child in _menu.Children.First(x => x.Id == 168).Children)
                {
                    if (!MenuListDamen.Any(m => m.Text == child.Text))
                    {
                        MenuListDamen.Add(child);
                    }
                }
                foreach (var child in _menu.Children.First(x => x.Id == 174).Children)
                {
                    if (!MenuListHerren.Any(m => m.Text == child.Text))
                    {
                        MenuListHerren.Add(child);
                    }
                }
            }
        }

        public ObservableCollection<MenuItemViewModel> MenuListDamen { get; set; }
        public ObservableCollection<MenuItemViewModel> MenuListHerren { get; set; }
    }
}
