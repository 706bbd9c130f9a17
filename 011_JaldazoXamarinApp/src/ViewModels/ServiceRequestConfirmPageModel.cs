/*
 * Page model for the confirmation shown after a service request. The constructor sets the header
 * title from the translations and creates BackCommand through CommandFactory to pop this page.
 */
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Utils;
using System.Windows.Input;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class ServiceRequestConfirmPageModel : BasePageModel
    {
        public ILanguageService LanguageService { get; }

        public ServiceRequestConfirmPageModel(ILanguageService languageService)
        {
            LanguageService = languageService;
            HeaderTitle = LanguageService.Translations["ServiceRequestConfirmModel_Title"];

            BackCommand = CommandFactory.CreatePopPageCommand(this, true);
        }

        public ICommand BackCommand { get; protected set; }
    }
}
