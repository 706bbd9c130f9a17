/*
 * Country chooser shown as a popup. Init builds a fixed list of countries; each wraps a ConfigData
 * whose Id is parsed as the language id and whose Image code is passed to the splash page. When
 * ApplyCommand runs with a selection, it updates in order the startup language id, the loaded
 * texts, the data service's LanguageId header, the application context, the signed-in user's
 * server setting and the current order. It then logs out, shows the splash page, rebuilds the
 * tabbed navigation and closes the popup.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Core.Auth;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.ViewModels
{
  public class AccountLanguageCountryPageModel : BasePageModel
  {
    IAuthService _authService;
    IApplicationContext _ctx;
    SelectableCollectionWrapper<ConfigData<string>> _countries = new SelectableCollectionWrapper<ConfigData<string>>();
    /// <summary>
    /// Until Init runs, the list height is a star size of 5000. Init replaces it with an absolute
    /// height based on the item count.
    /// </summary>
    GridLength _itemsHeight = new GridLength(5000, GridUnitType.Star);

    public AccountLanguageCountryPageModel(ILanguageService languageService, IAuthService authService, IApplicationContext ctx)
    {
      LanguageService = languageService;
      _authService = authService;
      _ctx = ctx;
      HeaderTitle = LanguageService.Translations["ChooseCountryModel_Title"];
      ApplyCommand = new AsyncCommand(ExecuteApply);
      IsInPopupContext = true;
    }

    public ILanguageService LanguageService { get; }

    public GridLength ItemsHeight
    {
      get => _itemsHeight;
      // SetProperty stores the value and raises change notification for the bound list height.
      private set => SetProperty(ref _itemsHeight, value);
    }

    public SelectableCollectionWrapper<ConfigData<string>> Countries
    {
      get => _countries;
      private set => SetProperty(ref _countries, value);
    }

    public override void Init(object initData)
    {
      base.Init(initData);

      // Ids are strings here. ExecuteApply converts them with Convert.ToInt32, so each must be a
      // valid integer; for example, "2048" becomes 2048.
      var entityDE = new ConfigData<string>() { Id = "1", Image = "DE", Name = "Deutschland" };
      var entityBE = new ConfigData<string>() { Id = "2048", Image = "BE", Name = "België" };
      var entityCZ = new ConfigData<string>() { Id = "65536", Image = "CZ", Name = "Česko" };
      var entityDK = new ConfigData<string>() { Id = "32", Image = "DK", Name = "Danmark" };
      var entityES = new ConfigData<string>() { Id = "512", Image = "ES", Name = "España" };
      var entityFR = new ConfigData<string>() { Id = "256", Image = "FR", Name = "France" };
      var entityIE = new ConfigData<string>() { Id = "4096", Image = "IE", Name = "Ireland" };
      var entityIT = new ConfigData<string>() { Id = "128", Image = "IT", Name = "Italia" };
      var entityNL = new ConfigData<string>() { Id = "1024", Image = "NL", Name = "Nederland" };
      var entityAT = new ConfigData<string>() { Id = "16", Image = "AT", Name = "Österreich" };
      var entityPL = new ConfigData<string>() { Id = "16384", Image = "PL", Name = "Polska" };
      var entityPT = new ConfigData<string>() { Id = "32768", Image = "PT", Name = "Portugal" };
      var entityCH = new ConfigData<string>() { Id = "4", Image = "CH", Name = "Schweiz" };
      var entityFI = new ConfigData<string>() { Id = "8192", Image = "FI", Name = "Suomi" };
      var entitySE = new ConfigData<string>() { Id = "8", Image = "SE", Name = "Sverige" };
      var entityUK = new ConfigData<string>() { Id = "2", Image = "UK", Name = "International" };

      var itemDE = new SelectableEntity<ConfigData<string>>() { Entity = entityDE };
      var itemBE = new SelectableEntity<ConfigData<string>>() { Entity = entityBE };
      var itemCZ = new SelectableEntity<ConfigData<string>>() { Entity = entityCZ };
      var itemDK = new SelectableEntity<ConfigData<string>>() { Entity = entityDK };
      var itemES = new SelectableEntity<ConfigData<string>>() { Entity = entityES };
      var itemFR = new SelectableEntity<ConfigData<string>>() { Entity = entityFR };
      var itemIE = new SelectableEntity<ConfigData<string>>() { Entity = entityIE };
      var itemIT = new SelectableEntity<ConfigData<string>>() { Entity = entityIT };
      var itemNL = new SelectableEntity<ConfigData<string>>() { Entity = entityNL };
      var itemAT = new SelectableEntity<ConfigData<string>>() { Entity = entityAT };
      var itemPL = new SelectableEntity<ConfigData<string>>() { Entity = entityPL };
      var itemPT = new SelectableEntity<ConfigData<string>>() { Entity = entityPT };
      var itemCH = new SelectableEntity<ConfigData<string>>() { Entity = entityCH };
      var itemFI = new SelectableEntity<ConfigData<string>>() { Entity = entityFI };
      var itemSE = new SelectableEntity<ConfigData<string>>() { Entity = entitySE };
      var itemUK = new SelectableEntity<ConfigData<string>>() { Entity = entityUK };

      // The collection order is the display order, and the "International" entry comes last.
      Countries = new SelectableCollectionWrapper<ConfigData<string>>
      {
        itemDE,
        itemBE,
        itemCZ,
        itemDK,
        itemES,
        itemFR,
        itemIE,
        itemIT,
        itemNL,
        itemAT,
        itemPL,
        itemPT,
        itemCH,
        itemFI,
        itemSE,
        itemUK
      };
      // Each row gets 56 units, so 16 countries give an absolute height of 16 * 56 = 896.
      ItemsHeight = new GridLength(Countries.Count * 56);
      SetupReliablePageLoad(InitData);
    }

    async Task<bool> InitData()
    {
      HeaderTitle = LanguageService.Translations["ChooseCountryModel_Title"];
      return true;
    }

    public ICommand ApplyCommand { get; }

    /// <summary>
    /// Does nothing when no country is selected.
    /// </summary>
    async Task<VoidType> ExecuteApply()
    {
      var selectedCountry = Countries.SelectedEntity;
      if (selectedCountry != null)
      {
        // The previous id is captured before it is overwritten, so the splash page receives both
        // the old and the new id.
        var oldLanguageId = StartupWorkflow.Instance.LanguageId;
        var newLanguageId = Convert.ToInt32(selectedCountry.Id);
        StartupWorkflow.Instance.LanguageId = newLanguageId;

        try
        {
          FreshMvvm.FreshIOC.Container.Resolve<ILanguageService>().ReadTexts(new List<int> { newLanguageId });

          // The header is set before the order is re-fetched below, so that request carries the
          // new LanguageId.
          _ctx.DataService.SetRequestHeader("LanguageId", newLanguageId.ToString());

          await _ctx.OnLanguageChanged(newLanguageId);

          var context = FreshMvvm.FreshIOC.Container.Resolve<IApplicationContext>();
          // The server-side language is changed only when a user is signed in; otherwise this step
          // is skipped.
          if (context.CurrentUser != null)
            await context.DataService.ChangeLanguage(newLanguageId);

          var newViewModel = await context.DataService.OrderGetViewModel(_ctx.CurrentOrder);
          _ctx.SetCurrentOrder(newViewModel);
        }
        catch (Exception ex)
        {
          // An exception skips the remaining language steps and is only reported; the logout and
          // page switch below still run.
          SetPageError(ex);
        }

        // The session ends before the splash page and the new tabbed navigation are created; the
        // popup closes last.
        await _authService.Logout();
        App.Current.SwitchToSplashPage(oldLanguageId, newLanguageId, selectedCountry.Image, true);
        App.Current.CreateAndSetTabbedNavigation();
        await Close();
      }

      return VoidType.Instance;
    }
  }
}
