/*
 * Popup variant that reuses all variation selection behavior of VariationSelectionsPageModel. It
 * only adds its own LanguageService property, which hides the inherited one and is set to the same
 * service.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Enums;
using FreshMvvm;
using Jaldazo.XamarinApp.Utils;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class VariationSelectionsPopupPageModel : VariationSelectionsPageModel
    {
        public VariationSelectionsPopupPageModel(ILanguageService languageService) : base(languageService)
        {
            LanguageService = languageService;
        }

        public ILanguageService LanguageService { get; }
    }
}
