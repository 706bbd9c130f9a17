/*
 * Help/FAQ page model that only shows a translated header title. InitData re-reads the title when
 * the page load runs, so it reflects the texts active at that moment rather than at construction.
 */
using System.Threading.Tasks;
using System.Xml.Serialization;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Utils;

namespace Jaldazo.XamarinApp.ViewModels
{
  public class AccountHelpFaqPageModel : BasePageModel
  {
    public AccountHelpFaqPageModel(ILanguageService languageService)
    {
      LanguageService = languageService;
      HeaderTitle = LanguageService.Translations["AccountHelpFaqModel_Title"];
    }

    public override void Init(object initData)
    {
      base.Init(initData);

      SetupReliablePageLoad(InitData);
    }

    async Task<bool> InitData()
    {
      HeaderTitle = LanguageService.Translations["AccountHelpFaqModel_Title"];
      return true;
    }

    public ILanguageService LanguageService { get; }
  }
}
