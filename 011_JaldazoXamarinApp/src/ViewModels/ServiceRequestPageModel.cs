/*
 * Page model for the service request form. ContactFormVM is created with the page model and
 * exposed for binding, and the API service and validator are injected and kept. The header title
 * comes from the translations, and SendMessageCommand runs ExecuteSendMessage as an AsyncCommand.
 */
using System.Windows.Input;
using Jaldazo.Shop.API.Controllers.Validation;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;

namespace Jaldazo.XamarinApp.ViewModels
{
    public partial class ServiceRequestPageModel : BasePageModel
    {
        /// <summary>
        /// Getter-only, so the same form object serves the page for its whole lifetime.
        /// </summary>
        public ContactFormViewModel ContactFormVM { get; } = new ContactFormViewModel();
        private readonly IApiDataService _api;
        private readonly ContactFormViewModelValidator _validator;

        public ILanguageService LanguageService { get; }

        public ServiceRequestPageModel(IApiDataService api, ContactFormViewModelValidator validator, ILanguageService languageService)
        {
            LanguageService = languageService;
            _api = api;
            _validator = validator;
            HeaderTitle = LanguageService.Translations["ServiceRequestModel_Title"];
            SendMessageCommand = new AsyncCommand(ExecuteSendMessage);
        }

        public ICommand SendMessageCommand { get; protected set; }
    }
}
