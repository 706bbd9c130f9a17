/*
 * Shows one level of a menu tree. Init takes the parent MenuItemViewModel, uses its Text as the
 * header title and copies its Children into MenuList. MenuClicked passes a tapped item to
 * ItemTapped.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class SubMenuPageModel : BasePageModel
    {
        private ObservableCollection<MenuItemViewModel> _menuList = new ObservableCollection<MenuItemViewModel>();


        protected IApiDataService _service;
        protected IApplicationContext _context;

        public SubMenuPageModel(IApiDataService dataService, IApplicationContext context)
        {
            MenuClicked = new AsyncCommand<MenuItemViewModel>(async menu => { await ItemTapped(menu); });
        }

        public ICommand MenuClicked { get; protected set; }

        private MenuItemViewModel _selectedItem;

        public ObservableCollection<MenuItemViewModel> MenuList
        {
            get => _menuList;
            set => SetProperty(ref _menuList, value);
        }

        public MenuItemViewModel SelectedItem
        {
            get => _selectedItem; set => SetProperty(ref _selectedItem, value);
        }

        public override void Init(object initData)
        {
            // initData must be a MenuItemViewModel: any other type makes the cast throw, and null
            // fails at menu.Text.
            var menu = (MenuItemViewModel)initData;
            HeaderTitle = menu.Text;
            
            // With no children, MenuList keeps its earlier value, which is the empty collection on
            // first use.
            if(menu.Children != null)
            {
                MenuList = new ObservableCollection<MenuItemViewModel>(menu.Children);
            }
        }
    }
}
