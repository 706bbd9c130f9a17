/*
 * Page model for a confirmation page that displays the e-mail address passed in at navigation.
 * Init casts the init data straight to string, so callers must pass a string or null.
 */
using Jaldazo.Utils.Base.Services;

namespace Jaldazo.XamarinApp.ViewModels
{
    public sealed class CheckYourMailAccountPageModel : BasePageModel
    {
        public CheckYourMailAccountPageModel(ILanguageService languageService)
        {
            LanguageService = languageService;
            HeaderTitle = "";
        }

        public ILanguageService LanguageService { get; }


        private string _email = string.Empty;
        public string Email
        {
            get { return _email; }
            private set
            {
                // Raises PropertyChanged only on a real change, so bound views are not refreshed
                // when the value is unchanged.
                if (_email != value)
                {
                    _email = value;
                    RaisePropertyChanged(nameof(Email));
                }
            }
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            this.Email = (string)initData;
        }
    }
}
