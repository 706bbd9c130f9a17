/*
 * Backs the account about page: the title comes from the translation table and the text to show
 * arrives as navigation data. Init takes that data as a TextInfoViewModel, then hands InitData to
 * SetupReliablePageLoad. InitData reads the title from the translations again each time it runs
 * and always reports success.
 */
using System.Threading.Tasks;

using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Services;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class AccountAboutPageModel : BasePageModel
    {
        /// <summary>
        /// Backing field for TextInfo; null when the navigation data was not a TextInfoViewModel.
        /// </summary>
        private TextInfoViewModel _textInfo;

        private IApiDataService _api;

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="AccountAboutPageModel"/> class.
        /// </summary>
        /// <param name="api">Api data service.</param>
        public AccountAboutPageModel(
            IApiDataService api)
        {
            HeaderTitle = LanguageService.Translations["AccountAboutModel_Title"];
            _api = api;
        }

        public TextInfoViewModel TextInfo
        {
            get
            {
                return _textInfo;
            }

            private set
            {
                // PropertyChanged is raised only when a different reference is assigned.
                if (_textInfo != value)
                {
                    _textInfo = value;
                    RaisePropertyChanged(nameof(TextInfo));
                }
            }
        }

        public override void Init(object initData)
        {
            base.Init(initData);

            // The as-cast yields null for null or any other type of data, leaving TextInfo empty
            // rather than throwing.
            TextInfo = initData as TextInfoViewModel;
            SetupReliablePageLoad(InitData);
        }

        private async Task<bool> InitData()
        {
            // Reads the title again so a translation change made after construction is picked up
            // when this runs.
            HeaderTitle = LanguageService.Translations["AccountAboutModel_Title"];
            // Returns true unconditionally; there is no failure path here.
            return true;
        }
    }
}
