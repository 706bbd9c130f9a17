/*
 * Account deletion page. The user picks one reason from a selectable list, which enables
 * DeleteAccountCommand; running the command sends the reason to the data service, closes the page
 * and logs out. On failure the logout is skipped and the error is shown, and API errors are also
 * passed to SetValidationErrors.
 */
using System;
using System.Threading.Tasks;
using Jaldazo.Shop.ViewModels;
using Jaldazo.UtilsStd.Enums;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Core.Auth;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;
using Jaldazo.XamarinApp.Views.Account.DeleteAccount;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.ViewModels
{
  public class DeleteAccountPageModel : BasePageModel
  {
    readonly IApplicationContext _applicationContext;
    readonly IAuthService _authService;

    public string DeleteText
    {
      // Fills the translated reason text with the current user's forename, so CurrentUser must be
      // non-null whenever the view reads this.
      get => string.Format(LanguageService.GetTranslation("DeleteAccountReason"), _applicationContext.CurrentUser.Forename);
    }

    public SelectableCollectionWrapper<DeleteReasonViewModel> Reasons { get; } = new SelectableCollectionWrapper<DeleteReasonViewModel>(DeleteReasonViewModel.All);

    public DeleteAccountPageModel(IAuthService authService, IApplicationContext applicationContext, ILanguageService languageService)
    {
      _authService = authService;
      _applicationContext = applicationContext;
      LanguageService = languageService;
      HeaderTitle = LanguageService.Translations["DeleteAccount"];
      // CanExecuteDelete gates the command, and the SelectionChanged handler makes the command
      // re-query it.
      DeleteAccountCommand = new AsyncCommand(ExecuteDeleteAccount, CanExecuteDelete);

      Reasons.SelectionChanged += Reasons_SelectionChanged;
    }

    public override void Init(object initData)
    {
      base.Init(initData);

      SetupReliablePageLoad(async () => { return await InitData(); });
    }

    async Task<bool> InitData()
    {
      HeaderTitle = LanguageService.Translations["DeleteAccount"];
      return true;
    }

    public ILanguageService LanguageService { get; }

    public AsyncCommand DeleteAccountCommand { get; }

    async Task<VoidType> ExecuteDeleteAccount()
    {
      try
      {
        var deleteUserViewModel = new DeleteUserViewModel();
        // Through the command, SelectedEntity is non-null because CanExecuteDelete requires a
        // selection. IdReason is cast directly to the DeleteAccountReason enum.
        deleteUserViewModel.DeleteAccountReason = (DeleteAccountReason)Reasons.SelectedEntity.IdReason;

        await _applicationContext.DataService.DeleteAccount(deleteUserViewModel);

        // Runs only after DeleteAccount succeeds; an exception skips both the close and the
        // logout.
        await OnPageClose();
        await ExecuteLogOut();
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

    bool CanExecuteDelete()
    {
      return Reasons.SelectedEntity != null;
    }

    void Reasons_SelectionChanged(object sender, EventArgs e)
    {
      DeleteAccountCommand.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// Ends the session, resets the app to the splash page with both language ids 0, and rebuilds
    /// the tabbed navigation.
    /// </summary>
    async Task<VoidType> ExecuteLogOut()
    {
      await _authService.Logout();

      await OnPageClose();
      App.Current.SwitchToSplashPage(0, 0);
      App.Current.CreateAndSetTabbedNavigation();
      return VoidType.Instance;
    }
  }
}
