/*
 * Confirmation screen shown after rating a product. It has a translated title and a back command
 * that pops the page with animation.
 */
using Jaldazo.XamarinApp.Utils;
using System.Windows.Input;
using Jaldazo.XamarinApp.ViewModels;
using Jaldazo.XamarinApp.Core;
using FreshMvvm;
using Jaldazo.Utils.Base.Services;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class RateProductConfirmPageModel : BasePageModel
    {
        public RateProductConfirmPageModel(ILanguageService languageService)
        {
			LanguageService = languageService;

			HeaderTitle = LanguageService.Translations["RateProductConfirmModel_Title"];

            BackCommand = CommandFactory.CreatePopPageCommand(this, animate: true);
        }

		public ILanguageService LanguageService { get; }

		public ICommand BackCommand { get; protected set; }
    }
}
