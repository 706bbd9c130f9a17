/*
 * Loads the user's asset figures from the data service and exposes them as bindable strings plus
 * three row-visibility flags. Init hands LoadAssets to SetupReliablePageLoad, which receives its
 * boolean result. LoadAssets sets the amount properties first and then derives each visibility
 * flag from its amount, so those assignments must stay after the amounts. Each setter raises
 * PropertyChanged only when the value actually changes.
 */
using System;
using System.Threading.Tasks;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Core;

namespace Jaldazo.XamarinApp.ViewModels
{
  public class AccountAssetsPageModel : BasePageModel
  {
    /// <summary>
    /// Supplies the DataService that LoadAssets fetches the asset figures from.
    /// </summary>
    readonly IApplicationContext _applicationContext;

    string _assets;
    string _couponCardAmount;
    string _couponKontoAmount;
    string _assetsAmount;
    bool _isUserAssetsRowVisible;
    bool _isCouponCardAccountRowVisible;
    bool _isCouponKontoAccountRowVisible;

    public AccountAssetsPageModel(IApplicationContext applicationContext, ILanguageService languageService)
    {
      _applicationContext = applicationContext;
      LanguageService = languageService;
      HeaderTitle = LanguageService.Translations["AccountAssetsModel_Title"];
    }

    public string Assets
    {
      get { return _assets; }
      set
      {
        // The inequality check suppresses redundant change notifications; every setter below
        // follows the same pattern.
        if (_assets != value)
        {
          _assets = value;
          RaisePropertyChanged(nameof(Assets));
        }
      }
    }

    public string CouponCardAmount
    {
      get { return _couponCardAmount; }
      set
      {
        if (_couponCardAmount != value)
        {
          _couponCardAmount = value;
          RaisePropertyChanged(nameof(CouponCardAmount));
        }
      }
    }

    public ILanguageService LanguageService { get; }

    public string AssetsAmount
    {
      get { return _assetsAmount; }
      set
      {
        if (_assetsAmount != value)
        {
          _assetsAmount = value;
          RaisePropertyChanged(nameof(AssetsAmount));
        }
      }
    }

    public string CouponKontoAmount
    {
      get { return _couponKontoAmount; }
      set
      {
        if (_couponKontoAmount != value)
        {
          _couponKontoAmount = value;
          RaisePropertyChanged(nameof(CouponKontoAmount));
        }
      }
    }

    public override void Init(object initData)
    {
      base.Init(initData);

      SetupReliablePageLoad(async () => { return await LoadAssets(); });
    }

    /// <summary>
    /// Returns false only for a non-cancellation exception, after reporting it through
    /// SetPageError. A cancellation is swallowed and still returns true, and the values already
    /// shown stay as they were.
    /// </summary>
    async Task<bool> LoadAssets()
    {
      try
      {
        // The busy scope is disposed when the block exits, whether the fetch completes or throws.
        using (StartBusyOperation())
        {
          HeaderTitle = LanguageService.Translations["AccountAssetsModel_Title"];
          // The token is cancelled when the page disappears; that surfaces as
          // OperationCanceledException, which the catch below ignores.
          var userAssets = await _applicationContext.DataService.GetUserAssets(CancellationWhenPageDisappears);
          Assets = userAssets.TotalAssets;
          CouponKontoAmount = userAssets.CouponAccountBalance;
          CouponCardAmount = userAssets.CouponCardBalance;
          AssetsAmount = userAssets.UserAssets;
          // A row is shown only when its amount is non-empty. For example, a null or ""
          // CouponCardBalance sets IsCouponCardAccountRowVisible to false and hides that row.
          IsCouponKontoAccountRowVisible = !string.IsNullOrEmpty(CouponKontoAmount);
          IsUserAssetsRowVisible = !string.IsNullOrEmpty(AssetsAmount);
          IsCouponCardAccountRowVisible = !string.IsNullOrEmpty(CouponCardAmount);
        }
      }
      catch (OperationCanceledException)
      {
      }
      catch (Exception exception)
      {
        await SetPageError(exception);
        return false;
      }

      return true;
    }

    public bool IsUserAssetsRowVisible
    {
      get => _isUserAssetsRowVisible;
      // The setter is private because visibility is derived only in LoadAssets.
      private set
      {
        if (_isUserAssetsRowVisible != value)
        {
          _isUserAssetsRowVisible = value;
          RaisePropertyChanged(nameof(IsUserAssetsRowVisible));
        }
      }
    }

    public bool IsCouponCardAccountRowVisible
    {
      get => _isCouponCardAccountRowVisible;
      private set
      {
        if (_isCouponCardAccountRowVisible != value)
        {
          _isCouponCardAccountRowVisible = value;
          RaisePropertyChanged(nameof(IsCouponCardAccountRowVisible));
        }
      }
    }

    public bool IsCouponKontoAccountRowVisible
    {
      get => _isCouponKontoAccountRowVisible;
      private set
      {
        if (_isCouponKontoAccountRowVisible != value)
        {
          _isCouponKontoAccountRowVisible = value;
          RaisePropertyChanged(nameof(IsCouponKontoAccountRowVisible));
        }
      }
    }
  }
}
