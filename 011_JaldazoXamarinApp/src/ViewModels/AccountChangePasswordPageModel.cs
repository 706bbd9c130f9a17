/*
 * Collects the old and new password through two bound properties and sends them to the data
 * service when UpdatePasswordCommand runs. On success it clears validation errors and closes the
 * page; on failure the page stays open and shows the error.
 */
using System;
using System.Threading.Tasks;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;

namespace Jaldazo.XamarinApp.ViewModels
{
  public class AccountChangePasswordPageModel : BasePageModel
  {
    readonly IApplicationContext _applicationContext;

    /// <summary>
    /// Starts as empty rather than null, so an untouched field is sent as "".
    /// </summary>
    string _oldPassword = string.Empty;
    string _newPassword = string.Empty;

    public AccountChangePasswordPageModel(IApplicationContext applicationContext, ILanguageService languageService)
    {
      _applicationContext = applicationContext;
      LanguageService = languageService;
      HeaderTitle = LanguageService.Translations["AccountChangePasswordModel_Title"];
      UpdatePasswordCommand = new AsyncCommand(ExecuteUpdatePassword);
    }

    public override void Init(object initData)
    {
      base.Init(initData);

      // InitData only refreshes the title from the current translations and always reports
      // success.
      SetupReliablePageLoad(async () => { return await InitData(); });
    }

    async Task<bool> InitData()
    {
      HeaderTitle = LanguageService.Translations["AccountChangePasswordModel_Title"];
      return true;
    }

    public ILanguageService LanguageService { get; }

    public string OldPassword
    {
      get { return _oldPassword; }
      set
      {
        if (_oldPassword != value)
        {
          _oldPassword = value;
          RaisePropertyChanged(nameof(OldPassword));
        }
      }
    }

    public string NewPassword
    {
      get { return _newPassword; }
      set
      {
        if (_newPassword != value)
        {
          _newPassword = value;
          RaisePropertyChanged(nameof(NewPassword));
        }
      }
    }

    public AsyncCommand UpdatePasswordCommand { get; }

    /// <summary>
    /// Returns VoidType.Instance on every path, as AsyncCommand expects; errors are reported, not
    /// rethrown.
    /// </summary>
    async Task<VoidType> ExecuteUpdatePassword()
    {
      try
      {
        var updatePasswordViewModel = new UpdatePasswordViewModel();
        updatePasswordViewModel.OldPassword = OldPassword;
        updatePasswordViewModel.NewPassword = NewPassword;
        await _applicationContext.DataService.UpdatePassword(updatePasswordViewModel);
        // Reached only when UpdatePassword did not throw, so errors left by an earlier failed
        // attempt are removed before the page closes.
        ClearValidationErrors();
        await OnPageClose();
      }
      catch (ApiException ex)
      {
        SetValidationErrors(ex);
        SetPageError(ex);
      }
      catch (Exception ex)
      {
        SetPageError(ex);
      }

      return VoidType.Instance;
    }
  }
}
