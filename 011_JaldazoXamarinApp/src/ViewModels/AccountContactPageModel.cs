/*
 * Contact page model with two actions: navigating to the service request page and dialing the shop
 * hotline. Init sets a bottom margin for devices with on-screen keys before it registers the page
 * load.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;
using Xamarin.Essentials;

namespace Jaldazo.XamarinApp.ViewModels
{
  public class AccountContactPageModel : BasePageModel
  {
    readonly IApplicationContext _applicationContext;
    readonly ISystemNavBarService _systemNavBarService;

    public AccountContactPageModel(IApplicationContext applicationContext, ISystemNavBarService systemNavBarService)
    {
      _applicationContext = applicationContext;
      _systemNavBarService = systemNavBarService;
      HeaderTitle = App.LanguageService.Translations["AccountContactModel_Title"];

      GotoContactFormCommand = CommandFactory.CreateNavigationCommand<ServiceRequestPageModel>(this);
      CallHotlineCommand = new AsyncCommand(ExecuteCallHotline);
    }

    public override void Init(object initData)
    {
      base.Init(initData);
      // prevent overlapping by systemNavBar
      var hasSoftKeys = _systemNavBarService.HasSoftKeys();
      // A margin of 20 units with soft keys, none otherwise.
      BottomMargin = hasSoftKeys ? 20 : 0;
      SetupReliablePageLoad(InitData);
    }

    async Task<bool> InitData()
    {
      HeaderTitle = App.LanguageService.Translations["AccountContactModel_Title"];
      return true;
    }

    public int BottomMargin { get; set; }
    public ICommand GotoContactFormCommand { get; }
    public ICommand CallHotlineCommand { get; }

    /// <summary>
    /// Builds a tel: URI from the hotline number in the shop configuration and asks the Essentials
    /// launcher to open it. For a number "123" the URI is tel:123. Any exception is shown through
    /// SetPageError instead of propagating.
    /// </summary>
    async Task<VoidType> ExecuteCallHotline()
    {
      try
      {
        await Launcher.OpenAsync(new Uri("tel:" + _applicationContext.ShopData.ApiShopConfiguration.HotlinePhoneNumber));
      }
      catch (Exception e)
      {
        SetPageError(e);
      }

      return VoidType.Instance;
    }
  }
}
